// A stand-in for the Unity engine, which can't be had here and is not rebuilt: only the members that
// the project's scripts call, kept plain. What the engine does that no script calls is in Engine.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Only a null check here; Unity's conversion also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Collider collider => GetComponent<Collider>();

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			// No Awake or OnEnable call here, unlike Unity, which calls Awake as the component is
			// added; here a script first runs at its Start in Engine.Frame.
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string method, object value = null)
		{
			// A message that no script has is skipped silently; Unity by default logs an error
			// when nothing receives it.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, method, value);
		}

		/// <summary>An object active in the hierarchy; "a/b" finds b whose parent is a.</summary>
		public static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && Named(o.transform, names, names.Length - 1));
		}

		static bool Named(Transform t, string[] names, int i) =>
			t != null && t.gameObject.name == names[i] && (i == 0 || Named(t.parent, names, i - 1));
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.components.FirstOrDefault(c => c.GetType().Name == type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Vector3 angles;
		public Vector3 position;
		public Transform parent;

		/// <summary>Read back in 0–360, as Unity: set to -69, it reads 291.</summary>
		public Vector3 eulerAngles
		{
			get { return angles; }
			// Each axis is kept as given, wrapped on its own. Unity stores a rotation instead, so
			// a pitch of 100 reads back there as 80 with yaw and roll of 180.
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			eulerAngles = new Vector3(-Degrees(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z))), Degrees(Math.Atan2(d.x, d.z)), 0);
		}

		static float Wrap(float a) => (a % 360 + 360) % 360;
		static float Degrees(double radians) => (float)(radians * 180 / Math.PI);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => x <= p.x && p.x < x + width && y <= p.y && p.y < y + height;
		public bool Contains(Vector3 p) => Contains(new Vector2(p.x, p.y));
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color(1, 0, 0);
	}

	public class Collider : Behaviour { }
	public class WheelCollider : Collider { public float brakeTorque; }
	public class Rigidbody : Component { public float drag; public Vector3 velocity; }
	public class AudioSource : Behaviour { public bool mute; }
	public class GUITexture : Behaviour { public Rect pixelInset; }
	public class Material : Object { public Color color; }

	public class Renderer : Component
	{
		Material made;
		public Material material => made ?? (made = new Material());
	}

	/// <summary>Walking to the destination is the engine's navigation, not rebuilt.</summary>
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public bool SetDestination(Vector3 target) { destination = target; return true; }
	}

	public class Collision
	{
		public readonly GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUIStyle { }
	public class GUISkin : Object { public GUIStyle[] customStyles; }

	public static class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image) { Engine.Drawn("texture " + image?.name, position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) => Engine.Button(image?.name, position);
		public static bool Button(Rect position, string text, GUIStyle style) => Engine.Button("\"" + text + "\"", position);
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape = 27, A = 97 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
		public static bool GetMouseButton(int button) => button == 0 && Engine.click != null;
		/// <summary>
		/// Zero when there was no click this frame; Unity keeps reporting the last pointer
		/// position.
		/// </summary>
		public static Vector3 mousePosition => Engine.click is Vector2 p ? new Vector3(p.x, Screen.height - p.y, 0) : new Vector3();
		public static int touchCount => Engine.touches.Count;
		public static Touch GetTouch(int index) => Engine.touches[index];
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void DeleteKey(string key) { prefs.Remove(key); }
		public static void DeleteAll() { prefs.Clear(); }
		/// <summary>
		/// Does nothing: preferences live only as long as the process, while Unity writes them to
		/// storage.
		/// </summary>
		public static void Save() { }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) { Engine.pending = index; }

		public static AsyncOperation LoadLevelAsync(int index)
		{
			LoadLevel(index);
			return new AsyncOperation();
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Engine.quitting = true;
		}

		/// <summary>The device would open the address.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Resources
	{
		/// <summary>The art is missing: a blank placeholder of that type, named after the path.</summary>
		public static Object Load(string path, Type type)
		{
			// Unity returns null when nothing is at the path; here a blank object always comes
			// back.
			Object blank = (Object)Activator.CreateInstance(type);
			blank.name = path;
			return blank;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>The device's activity indicator.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public class AsyncOperation { }

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
