// Runs the example's scenes and commands for a test, from a fresh launch with empty PlayerPrefs.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	readonly StringWriter output = new StringWriter();
	// What the game logged (Debug.Log, analytics, notifications, ads) since the launch.
	public readonly StringWriter Log = new StringWriter();
	readonly Player player;

	public Play(string scene = null)
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "rickshaw-test-prefs.txt");
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.timeScale = 1;
		Engine.frameSeconds = 1f / 60;
		foreach (var key in new[] { "up", "down", "a", "b", "j", "space", "left", "right" }) Input.Release(key);
		System.Console.SetError(Log);
		player = new Player(output);
		if (scene != null) player.Start(scene);
	}

	// Runs the commands; gives what they printed.
	public string Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (var c in commands) player.Do(c);
		return output.ToString().Substring(start);
	}

	// A separate run of the example, started in FOLDER at SCENE; gives what it printed.
	public static string Run(string folder, string scene, params string[] commands)
	{
		var start = new System.Diagnostics.ProcessStartInfo("dotnet", "\"" + Path.Combine(System.AppContext.BaseDirectory, "Example.dll") + "\" " + scene)
			{ WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
		using var run = System.Diagnostics.Process.Start(start);
		run.StandardInput.Write(string.Join("\n", commands) + "\n");
		run.StandardInput.Close();
		run.ErrorDataReceived += (s, e) => { };
		run.BeginErrorReadLine();
		string printed = run.StandardOutput.ReadToEnd();
		run.WaitForExit();
		return printed;
	}

	public static GameObject Find(string name) { return Engine.All.First(o => o.name == name); }
	public static T Get<T>(string name) { return Find(name).GetComponent<T>(); }
	public static string Text(string name) { return Get<UnityEngine.UI.Text>(name).text; }
	public static bool Active(string name) { return Find(name).activeInHierarchy; }
}
