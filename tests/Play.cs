using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts scenes from the player's setups and drives them with the player's typed commands.
public class Play
{
	/// <summary>
	/// Engine reports of the running test, such as sounds, scene loads, prefs writes and ads.
	/// </summary>
	protected List<string> reports = new List<string>();

	public Play()
	{
		// Prefs would otherwise carry over between tests, since each test builds a fresh instance
		// and runs this first.
		PlayerPrefs.DeleteAll();
		Engine.Report = reports.Add;
	}

	protected static void Start(string scene, bool android = false) => Player.Start(scene, android);

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines) Player.Do(line);
	}

	protected static GameObject Find(string name) => Engine.objects.Find(g => g.name == name);

	protected static T Get<T>(string name) where T : Component => (T)Find(name).GetComponent(typeof(T));

	// moves the mouse onto an object of the fish's world
	protected static void Point(string name)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(Find(name).transform.position);
		// Invariant formatting keeps a dot as the decimal separator whatever the machine's
		// culture.
		Do(FormattableString.Invariant($"mouse {p.x} {p.y}"));
	}

	// from the main menu's Play, with the level's fade-in over
	protected static void ToLevel1()
	{
		Start("MenuMain");
		Do("wait 2.5", "mouse 400 375", "click", "wait 3", "wait 2.5");
	}

	protected static void CatchFish(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Point("fish1 capsule");
			// Waiting 1.1 s lets each catch's effect clear before the next click.
			Do("click", "wait 1.1");
		}
	}
}
