using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Soomla.Store;
using UnityEngine;

// The engine's state is static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts clean: its own saved-data file, the store stand-in reset, the output caught.
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	readonly StringWriter output = new StringWriter();
	readonly TextWriter standardOut = Console.Out, standardError = Console.Error;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
		StoreEvents.Reset();
		Prime31.FacebookSession.isLoggedIn = false;
		Console.SetOut(output);
		Console.SetError(output);
	}

	public void Dispose()
	{
		Console.SetOut(standardOut);
		Console.SetError(standardError);
		File.Delete(prefs);
	}

	// Starts the program as `dotnet run --project player -- SCENE` does, then types the commands.
	protected static void Start(string scene, params string[] commands) { Program.Start(scene); Do(commands); }
	protected static void Do(params string[] commands) { foreach (var c in commands) Program.Command(c); }

	// A press and a release a frame each, for what happens in between.
	protected static void Press(string name) { Engine.PointAt(Find(name).transform.position); Engine.Press(); Engine.Frame(); }
	protected static void Release() { Engine.Release(); Engine.Frame(); }

	// Runs frames until the condition holds; the game seconds it took, or -1 past the limit.
	protected static float WaitUntil(Func<bool> condition, float limit)
	{
		float start = Time.time;
		for (int frames = 0; frames < limit * 60; frames++)
		{
			if (condition()) return Time.time - start;
			Engine.Frame();
		}
		return condition() ? Time.time - start : -1;
	}

	protected string Output { get { return output.ToString(); } }
	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(g => g.activeSelf && g.name.StartsWith(name)); }
	protected static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	protected static scr_dontDestroy Manager { get { return Get<scr_dontDestroy>("backgroundSND"); } }
	protected static AdMobPlugin Ads { get { return Get<AdMobPlugin>("backgroundSND"); } }
	protected static string Sprite(string name) { return Get<SpriteRenderer>(name).sprite.name; }
	protected static string Text(string name) { return Get<TextMesh>(name).text; }
	protected static int Saved(string key, int otherwise = 0) { return PlayerPrefs.GetInt(key, otherwise); }
	protected static bool Playing(string clip)
	{
		return Engine.Objects.SelectMany(g => g.GetComponentsInChildren<AudioSource>()).Any(a => a.isPlaying && a.clip.name == clip);
	}
	protected static float Volume(string clip)
	{
		return Engine.Objects.SelectMany(g => g.GetComponentsInChildren<AudioSource>()).First(a => a.clip != null && a.clip.name == clip).volume;
	}

	// A tracked value of the game's, and a change to it behind the game's back, as a memory editor makes.
	protected static CT.IntVar Tracked(object owner, string field)
	{
		return (CT.IntVar)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
	}
	protected static void Tamper(CT.IntVar value, int cheat)
	{
		typeof(CT.IntVar).GetField("mValue", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(value, cheat);
	}
}
