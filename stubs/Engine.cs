// Stand-in for Unity's PlayerPrefs (kept in memory for the run), Resources (files in the Resources
// folder beside the build) and Application (scene loads through PlayerLoop; URLs and quit printed).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt (string key) { return values.TryGetValue(key, out var value) && value is int number ? number : 0; }
		public static string GetString (string key) { return values.TryGetValue(key, out var value) && value is string text ? text : ""; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteAll () { values.Clear(); }
	}

	public static class Resources {
		public static Object Load (string path, Type type) {
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			var folder = Path.GetDirectoryName(file);
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(file) + ".*").Length == 0) return null;
			var asset = (Object) Activator.CreateInstance(type);
			// Unlike Unity, which loads the file's content, this gives an empty asset of the asked
			// type carrying only the file's name.
			asset.name = Path.GetFileName(file);
			return asset;
		}

		public static T Load<T> (string path) where T : Object { return (T) Load(path, typeof(T)); }
	}

	public static class Application {
		public static string loadedLevelName;
		internal static string levelToLoad;

		public static void LoadLevel (string name) { levelToLoad = name; }
		public static void OpenURL (string url) { Console.WriteLine("URL opened: " + url); }

		public static void Quit () {
			Console.WriteLine("Application quit");
			PlayerLoop.quit = true;
		}
	}
}
