// A plain stand-in for the game engine (UnityEngine), which is not on this machine and is not
// rebuilt: only the members that the scripts call, and the engine's part of a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static implicit operator bool(Object o) => o is not null;
	}

	public class Component : Object { public GameObject gameObject; }
	public class MonoBehaviour : Component { internal bool started; }
	public class Collider : Component { }
	public class Texture : Object { public int width, height; }

	public class AudioSource
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public AudioSource audio = new AudioSource();

		public GameObject(string name) { this.name = name; scene.Add(this); }

		public static GameObject Find(string name) => scene.Find(o => o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
	}

	// The engine's part: it sets a scene's serialized fields and plays its frames.
	public static class Engine
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void SetField(object target, string field, object value) =>
			target.GetType().GetField(field, All).SetValue(target, value);

		// One frame: Start once on each script that has not started, then Update, then OnGUI.
		public static void Frame()
		{
			foreach (var s in Scripts().Where(s => !s.started)) { s.started = true; Call(s, "Start"); }
			foreach (var s in Scripts()) Call(s, "Update");
			GUI.drawn.Clear();
			foreach (var s in Scripts()) Call(s, "OnGUI");
		}

		static List<MonoBehaviour> Scripts() =>
			GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static void Call(MonoBehaviour s, string method) =>
			s.GetType().GetMethod(method, All)?.Invoke(s, null);
	}

	public static class Application
	{
		public static string loadedLevelName;

		// Unloads the current scene's objects and scripts; the host builds the scene named.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			GameObject.scene = new List<GameObject>();
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();
		public static void SetString(string key, string value) => prefs[key] = value;
		public static string GetString(string key) => prefs.TryGetValue(key, out var v) ? v : "";
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void Save() { }
	}

	public enum TouchPhase { Stationary, Ended }
	public struct Touch { public Vector2 position; public TouchPhase phase; }
	public static class Input { public static Touch[] touches = new Touch[0]; }
	public static class Screen { public static int height = 480; }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public static class GUI
	{
		public static Color color;
		// What this frame's OnGUI drew, so that a caller can see what the screen would show.
		public static List<(Texture texture, Rect rect, Color color)> drawn = new List<(Texture, Rect, Color)>();
		public static void DrawTexture(Rect rect, Texture texture) => drawn.Add((texture, rect, color));
	}

	public static class Time { public static float timeScale = 1; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public class SerializeField : Attribute { }
}
