// The host's part, as the Unity player does it: the screen, the build's scenes, the frame loop and
// typed input, one command a line (see README.md). Unity itself is not rebuilt: this runs the
// project's scripts through the engine stand-in in stubs/.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main(string[] args)
	{
		Start(args.Contains("gui_menu"));
		for (string line; !Engine.quitting && (line = Console.ReadLine()) != null; )
		{
			try
			{
				Command(line);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("cannot read: " + line);
			}
		}
	}

	/// <summary>A 1000 × 600 screen, scene 0 loaded and its frame run.</summary>
	public static void Start(bool guiMenu)
	{
		Screen.width = 1000;
		Screen.height = 600;
		Scenes.Register(guiMenu);
		Engine.Load(0);
		Frames(1);
	}

	public static void Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault())
		{
			case null:
				return;
			case "screen":
				Print();
				return;
			case "frames":
				Frames(int.Parse(w[1]));
				return;
			case "click":
				Engine.Click(float.Parse(w[1]), float.Parse(w[2]));
				break;
			case "touch":
				Engine.Finger(float.Parse(w[1]), float.Parse(w[2]), Enum.Parse<TouchPhase>(w[3], true), w.Length > 4 ? int.Parse(w[4]) : 0);
				break;
			case "key":
				Engine.Key(Enum.Parse<KeyCode>(w[1]));
				break;
			case "send":
			case "position":
			case "velocity":
				GameObject o = Found(w[1]);
				if (o == null)
					return;
				if (w[0] == "position")
					o.transform.position = Vector(w);
				else if (w[0] == "velocity")
					o.GetComponent<Rigidbody>().velocity = Vector(w);
				else if (w.Length < 4)
					o.SendMessage(w[2]);
				else if (Found(w[3]) is GameObject other)
					o.SendMessage(w[2], w[2].StartsWith("OnTrigger") ? other.collider : new Collision(other));
				else
					return;
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		Frames(1);
	}

	/// <summary>A frame that loads a scene is followed by the new scene's first frame.</summary>
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			while (Engine.Frame()) { }
	}

	static GameObject Found(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null)
			Console.WriteLine("no object: " + name);
		return o;
	}

	static Vector3 Vector(string[] w) => new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));

	static void Print()
	{
		Console.WriteLine("level " + Application.loadedLevel);
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			Text text = o.GetComponent<Text>();
			Console.WriteLine(Path(o.transform) + (text != null ? " \"" + text.text + "\"" : ""));
		}
		Engine.drawn.ForEach(Console.WriteLine);
	}

	static string Path(Transform t) => t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
}
