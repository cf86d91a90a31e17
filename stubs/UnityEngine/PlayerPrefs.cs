// Stand-in for the game engine's saved data (UnityEngine.PlayerPrefs): ints and strings kept in a
// plain text file, a "key<TAB>i|s<TAB>value" line each, so that the next run finds them. The file
// is named by the environment variable PLAYERPREFS_PATH, or playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedPath;

		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; } }

		internal static void Reload() { values = null; }

		static Dictionary<string, object> Values()
		{
			if (values != null && loadedPath == Path) return values;
			values = new Dictionary<string, object>();
			loadedPath = Path;
			if (File.Exists(Path))
				foreach (var line in File.ReadAllLines(Path))
				{
					var part = line.Split('\t');
					if (part.Length == 3) values[part[0]] = part[1] == "i" ? (object)int.Parse(part[2]) : part[2];
				}
			return values;
		}

		static void Set(string key, object value)
		{
			Values()[key] = value;
			var lines = new List<string>();
			foreach (var kv in values) lines.Add(kv.Key + "\t" + (kv.Value is int ? "i" : "s") + "\t" + kv.Value);
			File.WriteAllLines(loadedPath, lines);
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values().TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values().TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { Set(key, value); }
	}
}
