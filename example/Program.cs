// The Unity player's part: registers the scene builders, loads the first scene, runs frames and
// takes typed commands, one a line, answering on standard output.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// The first argument names the scene to load first, "story" when none is given. Commands then
	/// come from standard input until it ends or the game quits.
	/// </summary>
	public static void Main(string[] args)
	{
		var player = new Player(Console.Out);
		player.Start(args.Length > 0 ? args[0] : "story");
		player.Run(Console.In);
	}
}

public class Player
{
	readonly TextWriter output;

	public Player(TextWriter output)
	{
		this.output = output;
		Scenes.Register();
		// quitting is static, so a Player made after an earlier quit in the same process would
		// otherwise stop at once.
		Engine.quitting = false;
		Engine.SceneLoaded = name => output.WriteLine("scene " + name);
	}

	/// <summary>
	/// Goes through Do, so an unknown starting scene gets the same reply as a load command.
	/// </summary>
	public void Start(string scene) { Do("load " + scene); }

	public void Run(TextReader input)
	{
		string line;
		while (!Engine.quitting && (line = input.ReadLine()) != null) Do(line);
		// Input that ends without a quit command still gets one, so Application.Quit runs and
		// "quit" is printed.
		if (!Engine.quitting) Do("quit");
	}

	public void Do(string line)
	{
		// Runs of spaces give no empty words. A line whose first word starts with # is skipped as
		// a comment.
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		string arg = w.Length > 1 ? w[1] : "";
		switch (w[0])
		{
			// Seconds become frames at 60 a second, whatever fps sets: wait 0.5 runs 30 frames,
			// and wait 0.01 rounds to 1.
			case "wait": Run((int)Math.Round(Number(arg) * 60)); break;
			// The cast truncates: frames 2.9 runs 2 frames, and a word that isn't a number runs
			// none.
			case "frames": Run((int)Number(arg)); break;
			// An unparsable or zero rate makes Number return 0, and 1 / 0 in float gives infinity,
			// not an error.
			case "fps": Engine.frameSeconds = 1 / Number(arg); output.WriteLine("fps " + arg); break;
			case "hold": Input.Hold(arg); output.WriteLine("holding " + arg); break;
			case "release": Input.Release(arg); output.WriteLine("released " + arg); break;
			case "press": Input.Press(arg); output.WriteLine("pressing " + arg); break;
			case "click": Click(arg); break;
			case "slide": Slide(arg, w.Length > 2 ? w[2] : ""); break;
			case "toggle": Toggle(arg); break;
			case "call": Call(arg, w.Length > 2 ? w[2] : ""); break;
			case "load":
				if (!Engine.scenes.ContainsKey(arg)) { output.WriteLine("unknown scene " + arg); break; }
				// Settle loads the scene at once rather than at the end of the next frame, so the
				// next command already sees it.
				Application.LoadLevel(arg);
				Settle();
				break;
			case "text": Text(arg); break;
			case "active": Active(arg); break;
			case "field": Field(arg, w.Length > 2 ? w[2] : "", w.Length > 3 ? w[3] : ""); break;
			case "prefs":
				if (PlayerPrefs.Values.Count == 0) output.WriteLine("no prefs");
				// Ordinal key order keeps the listing the same from run to run.
				foreach (var p in PlayerPrefs.Values.OrderBy(p => p.Key, StringComparer.Ordinal))
					output.WriteLine(p.Key + " = " + Show(p.Value));
				break;
			case "scene": output.WriteLine("scene " + Application.loadedLevelName); break;
			case "quit": Application.Quit(); output.WriteLine("quit"); break;
			default: output.WriteLine("unknown command " + w[0]); break;
		}
	}

	float Number(string text)
	{
		// Invariant culture makes "0.5" parse the same on any machine. Anything unparsable, empty
		// text included, counts as 0.
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : 0;
	}

	void Run(int frames)
	{
		for (int i = 0; i < frames && !Engine.quitting; i++) Engine.Frame();
		// The time line is printed even when no frame ran, as for frames 0.
		output.WriteLine("time " + Time.time.ToString("F2", CultureInfo.InvariantCulture));
	}

	GameObject Find(string name)
	{
		// Among objects sharing a name, an active one wins. OrderBy is stable, so among equals the
		// one made first is taken.
		var found = Engine.All.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
		if (found == null) output.WriteLine("no object " + name);
		return found;
	}

	void Click(string name)
	{
		var go = Find(name);
		if (go == null) return;
		var button = go.GetComponent<Button>();
		if (button == null) { output.WriteLine(name + " has no Button"); return; }
		// An exception from a listener is logged and printed instead of ending the command loop.
		// Settle then loads any scene the click asked for.
		Guard(() => button.onClick.Invoke());
		output.WriteLine("clicked " + name);
		Settle();
	}

	// A slider dragged to a value, as the player moves it.
	void Slide(string name, string value)
	{
		var go = Find(name);
		if (go == null) return;
		var slider = go.GetComponent<Slider>();
		if (slider == null) { output.WriteLine(name + " has no Slider"); return; }
		// The echo is the text given, not the value the slider ends up holding.
		slider.value = Number(value);
		output.WriteLine(name + " " + value);
	}

	// A toggle tapped: it flips.
	void Toggle(string name)
	{
		var go = Find(name);
		if (go == null) return;
		var toggle = go.GetComponent<Toggle>();
		if (toggle == null) { output.WriteLine(name + " has no Toggle"); return; }
		toggle.isOn = !toggle.isOn;
		output.WriteLine(name + (toggle.isOn ? " on" : " off"));
	}

	// As a button's On Click set in a scene calls a method on the object.
	void Call(string name, string method)
	{
		var go = Find(name);
		if (go == null) return;
		// Engine.Method looks for a zero-argument method at any access level, up through the base
		// types. A misspelled name therefore prints "no method" instead of doing nothing.
		if (!go.GetComponents<MonoBehaviour>().Any(b => Engine.Method(b.GetType(), method, 0) != null))
		{
			output.WriteLine("no method " + method + " on " + name);
			return;
		}
		go.SendMessage(method);
		output.WriteLine("called " + name + " " + method);
		Settle();
	}

	// A scene asked for is loaded, and its behaviours start, as the next frame would begin.
	static void Settle()
	{
		Engine.LoadPending();
		Engine.StartBehaviours();
	}

	void Guard(Action action)
	{
		try { action(); }
		catch (Exception e) { Debug.LogException(e); output.WriteLine("error: " + e.Message); }
	}

	void Text(string name)
	{
		var go = Find(name);
		if (go == null) return;
		var text = go.GetComponent<Text>();
		if (text == null) output.WriteLine(name + " has no Text");
		else output.WriteLine(text.text);
	}

	void Active(string name)
	{
		var go = Find(name);
		if (go == null) return;
		var canvas = go.GetComponent<Canvas>();
		output.WriteLine(name + (go.activeInHierarchy ? " active" : " inactive")
			+ (canvas == null ? "" : canvas.enabled ? ", canvas enabled" : ", canvas disabled"));
	}

	// A public field or property of a component, as the Inspector shows it.
	void Field(string name, string component, string member)
	{
		var go = Find(name);
		if (go == null) return;
		// The first component whose type name, without namespace, matches is used.
		var c = go.GetComponents<Component>().FirstOrDefault(x => x.GetType().Name == component);
		if (c == null) { output.WriteLine(name + " has no " + component); return; }
		var f = c.GetType().GetField(member);
		var p = c.GetType().GetProperty(member);
		if (f == null && p == null) { output.WriteLine(component + " has no " + member); return; }
		// A field wins over a property of the same name, and a static field is read with no
		// instance.
		output.WriteLine(Show(f != null ? f.GetValue(f.IsStatic ? null : c) : p.GetValue(c)));
	}

	static string Show(object value)
	{
		// Collections other than strings, which are also IEnumerable, are shown item by item and
		// joined with ", ", each item going through Show again.
		if (value is IEnumerable list && !(value is string)) return string.Join(", ", list.Cast<object>().Select(Show));
		// 0.#### keeps at most four decimals and drops trailing zeros: 1.50f shows as 1.5, and
		// 1f/3 as 0.3333.
		if (value is float f) return f.ToString("0.####", CultureInfo.InvariantCulture);
		return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
