// Stand-in for Unity's runtime services that the scripts call: PlayerPrefs (kept in a file),
// Application and SceneManager, Debug (to standard error), Random, Mathf, Screen, Resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// Like a device, kept in a file in the folder the program runs in: read at first use,
		// written on quit.
		public static string path = "playerprefs.txt";
		static Dictionary<string, object> values;

		public static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
						values[line[1]] = line[0] == "i" ? int.Parse(line[2]) : line[0] == "f" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
				return values;
			}
		}

		public static void Save()
		{
			File.WriteAllLines(path, Values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t"
				+ Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return Values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key) { return Values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void DeleteAll() { Values.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.loadedScene; } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }

		// Every behaviour's OnApplicationQuit runs, the prefs are written, and the run ends.
		public static void Quit()
		{
			foreach (var b in Engine.All.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList()) Engine.Call(b, "OnApplicationQuit");
			PlayerPrefs.Save();
			Engine.quitting = true;
		}

		public static void CaptureScreenshot(string filename, int superSize)
		{
			Debug.Log("Screenshot " + filename + " at " + superSize + "x");
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// Art is not shipped: a load gives a blank placeholder of the type asked, named by its path.
	// The untyped load finds only what the project lists in its Resources folder.
	public static class Resources
	{
		public static readonly Dictionary<string, Object> folder = new Dictionary<string, Object>();
		public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
		public static Object Load(string path) { return folder.TryGetValue(path, out Object o) ? o : null; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}
