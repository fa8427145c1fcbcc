// A stand-in for the Unity engine: what the engine does that no script calls. The build's scenes (a
// builder a build index, filled by the host), the frame, the input for the next frame, what GUI drew
// in the last frame, and the quitting flag.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> drawn = new List<string>();
		public static bool quitting;
		internal static int? pending;
		internal static readonly List<KeyCode> keys = new List<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static Vector2? click;
		static Vector2? unclaimed;

		public static void Key(KeyCode key) { keys.Add(key); }

		/// <summary>Points as GUI rects count them, x from the left and y from the top.</summary>
		public static void Click(float x, float y) { click = new Vector2(x, y); }

		/// <summary>A finger by its id; a new finger comes after those already down.</summary>
		public static void Finger(float x, float y, TouchPhase phase, int id = 0)
		{
			Touch touch = new Touch { fingerId = id, position = new Vector2(x, Screen.height - y), phase = phase };
			int i = touches.FindIndex(t => t.fingerId == id);
			if (i < 0)
				touches.Add(touch);
			else
				touches[i] = touch;
		}

		/// <summary>Drops every object and builds the scene of that build index.</summary>
		public static void Load(int index)
		{
			objects.Clear();
			Application.loadedLevel = index;
			scenes[index]();
		}

		/// <summary>One frame; true when it loaded a scene, whose scripts start in the next frame.</summary>
		public static bool Frame()
		{
			for (bool more = true; more; )
			{
				more = false;
				foreach (MonoBehaviour script in Scripts().Where(s => !s.started && Live(s)))
				{
					script.started = more = true;
					Call(script, "Start");
				}
			}
			if (Time.timeScale != 0)
				Each("FixedUpdate");
			Each("Update");
			drawn.Clear();
			unclaimed = click;
			Each("OnGUI");
			if (click != null)
			{
				// As Unity, the click's event is followed by the frame's repaint, which is what GUI drew.
				drawn.Clear();
				unclaimed = null;
				Each("OnGUI");
			}
			keys.Clear();
			click = null;
			touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touches.Count; i++)
				touches[i] = new Touch { fingerId = touches[i].fingerId, position = touches[i].position, phase = TouchPhase.Stationary };
			if (pending is not int level)
				return false;
			pending = null;
			Load(level);
			return true;
		}

		/// <summary>Calls a script's message, public or private; its exception is printed and the frame goes on.</summary>
		internal static void Call(MonoBehaviour script, string method, object value = null)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(script.GetType().Name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		internal static void Drawn(string what, Rect r)
		{
			drawn.Add(what + " " + string.Join(" ", new[] { r.x, r.y, r.width, r.height }.Select(v => (int)Math.Round(v))));
		}

		/// <summary>A click goes to the first button whose rect holds it, and to no other.</summary>
		internal static bool Button(string content, Rect r)
		{
			Drawn("button " + content, r);
			if (unclaimed is not Vector2 p || !r.Contains(p))
				return false;
			unclaimed = null;
			return true;
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static bool Live(MonoBehaviour s) => s.enabled && s.gameObject.activeInHierarchy;

		static void Each(string method)
		{
			foreach (MonoBehaviour script in Scripts())
				if (script.started && Live(script))
					Call(script, method);
		}
	}
}
