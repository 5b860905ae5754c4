/*
 * The start: does the host's part in Unity's place. It registers the two scenes, loads
 * "nukementry" and plays frames of 1/60 s, taking the player's input as typed commands, one a
 * line (see README.md). PATH is an object's path from its root, such as GUI/Image/resval.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	/// <summary>
	/// Every step of the example lasts this long, and Wait turns seconds into a count of such
	/// frames.
	/// </summary>
	public const float frame = 1 / 60f;

	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
	}

	public static void Start()
	{
		// Reset empties objects, resources, input and the clock but leaves the scenes table, so
		// calling Start again overwrites the same two entries and loads from a clean slate.
		Engine.Reset();
		Engine.scenes["nukementry"] = Scenes.Intro;
		Engine.scenes["Nuclear"] = Scenes.Battle;
		Engine.Load("nukementry");
	}

	public static void Wait(float seconds)
	{
		// Rounds to the nearest whole frame: 0.5 s gives 30 frames, while anything under 1/120 s,
		// or negative, gives none. The loop stops at once if a script quits.
		for (int i = (int)Math.Round(seconds / frame); i > 0 && !Engine.quit; i--) Engine.Frame(frame);
	}

	public static void Do(string line)
	{
		// Words are split on single spaces, and a path may itself hold spaces (Main Camera), which
		// the commands join back together.
		string[] w = line.Trim().Split(' ');
		string rest = string.Join(" ", w, 1, w.Length - 1);
		float number;
		// When the last word is not a number, number stays 0, so wait or axis typed without a
		// value acts with 0.
		bool numbered = float.TryParse(w[w.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		try
		{
			// Find reports a missing object with an ArgumentException, which is printed here so
			// the command loop goes on.
			Command(w, rest, numbered, number);
		}
		catch (ArgumentException e)
		{
			Console.WriteLine(e.Message);
		}
	}

	static void Command(string[] w, string rest, bool numbered, float number)
	{
		switch (w[0])
		{
			case "wait": Wait(number); break;
			// Lowercased to match Input.GetKeyDown. A frame runs at once because Frame clears keys
			// at its end, so the key is down for exactly that frame.
			case "key": Engine.keys.Add(rest.ToLower()); Engine.Frame(frame); break;
			// The axis keeps its value over later frames until set again, and no frame runs here.
			case "axis": Engine.axes[w[1]] = number; break;
			// Only the mouse moves here; OnMouseEnter or OnMouseExit follow in the next frame's
			// Hover.
			case "mouse": Input.mousePosition = Camera.main.WorldToScreenPoint(Find(rest).transform.position); break;
			case "slide": Find(Before(w, 1)).GetComponent<Slider>().value = number; break;
			case "click": Click(w, numbered, number); break;
			case "show": Show(rest); break;
			case "": break;
			default: Console.WriteLine("commands: wait SECONDS, key NAME, axis NAME VALUE, mouse PATH, click PATH COMPONENT METHOD [NUMBER], slide PATH VALUE, show [PATH]"); break;
		}
	}

	static string Before(string[] w, int last) { return string.Join(" ", w, 1, w.Length - 1 - last); }

	public static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		foreach (GameObject go in Engine.objects)
			if (go.transform.parent == null && go.name == names[0])
			{
				Transform t = go.transform;
				for (int i = 1; i < names.Length && t != null; i++) t = t.FindChild(names[i]);
				if (t != null) return t.gameObject;
			}
		throw new ArgumentException("no object " + path);
	}

	// After a frame, calls the handler on that component while its object shows.
	static void Click(string[] w, bool numbered, float number)
	{
		// n counts the words without a trailing number, so the component is w[n-2] and the method
		// is w[n-1]. For click GUI/Btn Button OnClick 3 there are five words and n is 4; Before
		// leaves off three words, which gives the path GUI/Btn.
		int n = w.Length - (numbered ? 1 : 0);
		GameObject go = Find(Before(w, w.Length - n + 2));
		// The frame runs before the check, so that keys, mouse and earlier clicks have already
		// shown or hidden the object.
		Engine.Frame(frame);
		if (!go.activeInHierarchy)
		{
			Console.WriteLine(Path(go) + " does not show");
			return;
		}
		// Every component whose type name matches gets the call. GetMethod finds public methods
		// only, and a method with a parameter gets number, which is 0 when none was typed.
		foreach (Component c in go.GetComponents<Component>())
			if (c.GetType().Name == w[n - 2])
			{
				MethodInfo m = c.GetType().GetMethod(w[n - 1]);
				try { m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { number }); }
				catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
			}
	}

	static string Path(GameObject go)
	{
		return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;
	}

	static void Show(string path)
	{
		if (path == "")
		{
			// With no path, lists the texts a player could see: active, not shrunk to zero width,
			// not empty and not fully transparent.
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy && go.transform.lossyScale.x != 0 && go.GetComponent<Text>() != null && go.GetComponent<Text>().text != "" && go.GetComponent<Text>().color.a > 0)
					Console.WriteLine(Path(go) + ": " + go.GetComponent<Text>().text);
			return;
		}
		GameObject o = Find(path);
		Console.WriteLine(path + (o.activeInHierarchy ? " (active)" : " (hidden)") + " at " + o.transform.position + " scale " + o.transform.localScale);
		foreach (Component c in o.GetComponents<Component>())
		{
			string s = "  " + c.GetType().Name + ":";
			foreach (FieldInfo f in c.GetType().GetFields())
				s += " " + f.Name + "=" + Value(f.GetValue(c));
			Console.WriteLine(s);
		}
	}

	static string Value(object v)
	{
		// A destroyed Unity object tests false and prints as null; any other Unity object prints
		// by its name.
		if (v is UnityEngine.Object o) return o ? o.name : "null";
		if (v is IList l && !(v is string))
		{
			string s = "";
			foreach (object e in l) s += (s == "" ? "" : ", ") + Value(e);
			return "[" + s + "]";
		}
		return v == null ? "null" : v.ToString();
	}
}
