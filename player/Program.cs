// The player: does for Bangus Game what Unity would. It sets up the scene that is asked for, runs the frame loop
// on typed commands, and prints what the screen and the speakers show.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Drives the scene engine from standard input. Each typed line is one command that runs whole
/// frames of Step seconds, and after each command only the text that changed is printed.
/// </summary>
public static class Player
{
	public const float Step = 0.02f;
	/// <summary>
	/// Holds the last text printed for each place (an object name or a label position). It is never
	/// cleared, so it outlives scene loads and Start calls.
	/// </summary>
	static Dictionary<string, string> shown = new Dictionary<string, string>();

	public static void Main(string[] args)
	{
		// The first argument names the scene unless it is the --android flag, which counts at any
		// position. For example, "Level2 --android" loads Level2 on Android, while "--android
		// Level2" loads MenuMain.
		Start(args.Length > 0 && args[0] != "--android" ? args[0] : "MenuMain", Array.IndexOf(args, "--android") >= 0);
		string line;
		// Quit is checked first, so no further line is read once a script calls Application.Quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// Only parse and argument errors are caught: a missing word
			// (IndexOutOfRangeException), a bad number (FormatException) or an unknown key name
			// (ArgumentException). Any other exception ends the run.
			try
			{
				Do(line);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("? " + e.Message);
			}
			// Runs after every line, including rejected ones.
			PrintScreen();
		}
	}

	// a new run: the scene, the platform, and time and input as a run starts them
	public static void Start(string scene, bool android)
	{
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		Time.timeScale = 1;
		// Both button states are cleared, so the first click of a run counts as a fresh press.
		Input.held = Input.wasHeld = false;
		Engine.quit = false;
		// Drops a scene change asked for in an earlier run, so it cannot replace the scene loaded
		// here.
		Engine.pending = null;
		Scenes.Register();
		Engine.Load(scene);
	}

	public static void Do(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.Length == 0 ? string.Empty : word[0])
		{
			case "mouse":
				Input.mousePosition = new Vector3(Number(word[1]), Number(word[2]), 0);
				Frames(1);
				break;
			// One frame held and one released, so GetMouseButtonDown sees the press on the first
			// frame and the release follows on the second.
			case "click":
				Input.held = true;
				Frames(1);
				Input.held = false;
				Frames(1);
				break;
			case "key":
				// Enum.Parse is case-sensitive and also accepts numbers, so "key 27" acts as
				// Escape.
				Input.key = Enum.Parse<KeyCode>(word[1]);
				Frames(1);
				break;
			case "wait":
				// For example, "wait 0.5" runs Math.Round(0.5 / 0.02) = 25 frames. A negative
				// count runs none.
				Frames((int)Math.Round(Number(word[1]) / Step));
				break;
			case "show":
				// Takes the rest of the raw line rather than word[1], so names with spaces such as
				// "water sound" work. Substring(4) drops "show".
				string name = line.Trim().Substring(4).Trim();
				// The first object with that name wins. Prefabs removed from Engine.objects are
				// not found.
				GameObject g = Engine.objects.Find(o => o.name == name);
				Console.WriteLine(g == null ? "no object " + name : Describe(g));
				break;
			default:
				Console.WriteLine("commands: mouse X Y, click, key NAME, wait SECONDS, show NAME");
				break;
		}
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Frames(int count)
	{
		// Stops as soon as a frame sets quit, so the rest of a wait is skipped.
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame(Step);
	}

	static string Describe(GameObject g)
	{
		string text = g.name + ": position " + g.transform.position;
		// The third component is depth below the camera. For example, a fish at y 0 under the
		// camera at y 50 gives z 50.
		if (Camera.main != null) text += ", screen " + Camera.main.WorldToScreenPoint(g.transform.position);
		text += ", active " + g.activeInHierarchy;
		if (g.GetComponent(typeof(GUITexture)) is GUITexture t) text += FormattableString.Invariant($", inset {t.pixelInset.x},{t.pixelInset.y} {t.pixelInset.width}x{t.pixelInset.height}");
		if (g.renderer is SpriteRenderer s) text += ", sprite " + (s.enabled ? "shown " : "hidden ") + s.sprite?.name;
		else if (g.renderer != null) text += ", renderer " + (g.renderer.enabled ? "on" : "off");
		return text;
	}

	// the texts and labels that changed since the last command
	static void PrintScreen()
	{
		// Only active objects are printed. An inactive one keeps its entry in shown, so it
		// reprints only if its text differs.
		foreach (GameObject g in Engine.objects)
			if (g.GetComponent(typeof(GUIText)) is GUIText t && g.activeInHierarchy) Print(g.name, t.text);
		foreach ((Rect position, string text) label in GUI.labels) Print(FormattableString.Invariant($"label at {label.position.x},{label.position.y}"), label.text);
	}

	static void Print(string where, string text)
	{
		if (shown.TryGetValue(where, out string old) && old == text) return;
		shown[where] = text;
		// Newlines become " / " so each text stays on one printed line.
		Console.WriteLine(where + ": " + text.Replace("\n", " / "));
	}
}
