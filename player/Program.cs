// The start: loads the first scene (scn_splash, or the one named on the command line) and runs
// frames on typed commands: tap NAME, back, wait SECONDS, look, quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "scn_splash");
		string line;
		while ((line = Console.ReadLine()) != null && Command(line)) { }
	}

	// A fresh run: no objects, saved data read anew, the game's cheat handler in the tracker's slot.
	public static void Start(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		CT.CheatTracker.GetInstance().cheatHandlers = new CheatHandlerInterface[] { new CheatHandler() };
		Engine.Begin(scene);
	}

	// Runs one typed command; false once the run is over.
	public static bool Command(string line)
	{
		var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words.Length > 0 ? words[0] : "")
		{
			case "": break;
			case "tap":
				var target = Engine.Objects.FirstOrDefault(g => g.activeSelf && g.name == arg) ?? Engine.Objects.FirstOrDefault(g => g.activeSelf && g.name.StartsWith(arg));
				if (target == null) { Console.WriteLine("nothing named " + arg); break; }
				Engine.PointAt(target.transform.position);
				Engine.Press();
				Engine.Frame();
				if (target != null) Engine.PointAt(target.transform.position);
				Engine.Release();
				Engine.Frame();
				// One more frame, so that what the tap changed is drawn.
				Engine.Frame();
				break;
			case "back": Engine.Key(KeyCode.Escape); Engine.Frame(); break;
			case "wait":
				float seconds;
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) { Console.WriteLine("wait SECONDS"); break; }
				for (int i = (int)Math.Round(seconds * 60); i > 0 && !Engine.QuitRequested; i--) Engine.Frame();
				break;
			case "look": Look(); break;
			case "quit": return false;
			default: Console.WriteLine("commands: tap NAME, back, wait SECONDS, look, quit"); break;
		}
		return !Engine.QuitRequested;
	}

	// The scene's name, each active object as it would be drawn, and the sounds playing.
	static void Look()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + (Time.timeScale == 0 ? " (time stopped)" : ""));
		foreach (var g in Engine.Objects.Where(g => g.activeSelf))
		{
			var p = g.transform.position;
			string line = "  " + g.name + string.Format(CultureInfo.InvariantCulture, " ({0:0.##}, {1:0.##})", p.x, p.y);
			var sr = g.GetComponent<SpriteRenderer>();
			if (sr != null)
			{
				float alpha = sr.color.a * sr.material.color.a;
				line += " sprite " + (sr.sprite != null ? sr.sprite.name : "none") + (alpha < 1 ? string.Format(CultureInfo.InvariantCulture, " alpha {0:0.##}", alpha) : "");
			}
			var text = g.GetComponent<TextMesh>();
			if (text != null) line += " text \"" + text.text + "\"";
			var renderer = g.GetComponent<Renderer>();
			if (renderer != null && !renderer.enabled) line += " renderer off";
			Console.WriteLine(line);
		}
		var playing = Engine.Objects.SelectMany(g => g.GetComponentsInChildren<AudioSource>()).Where(a => a.isPlaying)
			.Select(a => (a.clip != null ? a.clip.name : "no clip") + string.Format(CultureInfo.InvariantCulture, " (volume {0:0.##})", a.volume));
		Console.WriteLine("  sounds: " + (playing.Any() ? string.Join(", ", playing) : "none"));
	}
}
