/*
 * Plays the example's scenes for the tests, as the start does: the same scenes, the same
 * commands, the same frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	static StringWriter output;
	static int heard;

	public static void Start()
	{
		output = new StringWriter();
		heard = 0;
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		Game.Start();
		UnityEngine.Random.InitState(1);
	}

	// From the intro into the battle as the player of Britain.
	public static void Battle()
	{
		Start();
		Do("key escape", "click MainMenu menucontrol playit", "click MainMenu/CountrySelect selectcountry pick3", "click MainMenu menucontrol hitplay", "wait 0.5");
	}

	public static void Do(params string[] lines)
	{
		foreach (string line in lines) Game.Do(line);
	}

	// What the game printed since the last call.
	public static string Said()
	{
		string s = output.ToString().Substring(heard);
		heard += s.Length;
		return s;
	}

	// Plays frame by frame until the condition holds, for at most that many seconds.
	public static bool Until(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds; t += Game.frame)
		{
			if (done()) return true;
			Engine.Frame(Game.frame);
		}
		return done();
	}

	// Fire1 held for a moment with the mouse over an object.
	public static void Fire(string path) { Do("mouse " + path, "axis Fire1 1", "wait 0.1", "axis Fire1 0", "wait 0.4"); }

	public static GameObject Find(string path) { return Game.Find(path); }
	public static bool Shows(string path) { return Game.Find(path).activeSelf; }
	public static T Get<T>(string path) { return Game.Find(path).GetComponent<T>(); }
	public static string Text(string path) { return Get<Text>(path).text; }
	public static activecountry Country(string name) { return Get<activecountry>(name + "/country"); }
	public static GameController Manager { get { return Get<GameController>("GameManager"); } }
	public static List<GameObject> Named(string name) { return Engine.objects.FindAll(o => o.name == name); }
	public static List<rocketcontroller> Missiles() { return Named("missile(Clone)").ConvertAll(o => o.GetComponent<rocketcontroller>()); }

	// No country gains resources, and only the computer country named has any.
	public static void Quiet(string keep = null, int resources = 50)
	{
		Manager.enemypower = 0;
		foreach (string n in Scenes.countries)
			if (n != "Britain") Country(n).myresources = n == keep ? resources : 0;
	}

	// Only the cities of the country named stand.
	public static void CitiesOf(string country)
	{
		foreach (GameObject city in GameObject.FindGameObjectsWithTag("cityn"))
			if (city.transform.parent.name != country) city.SetActive(false);
	}
}
