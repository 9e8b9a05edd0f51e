// A stand-in for the Unity engine, written from what this game's scripts call: Unity does not run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Removes at once and only a GameObject; Unity destroys at the end of the frame and also
		/// removes a component passed here, which this stub leaves in place.
		/// </summary>
		public static void Destroy(Object o) => SceneManager.objects.Remove(o as GameObject);
	}

	public class GameObject : Object
	{
		internal List<Component> components = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public bool CompareTag(string t) => tag == t;
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(g => g.activeSelf && g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? SceneManager.objects.Where(g => g.transform.parent == transform).SelectMany(g => g.components.OfType<T>()).FirstOrDefault();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;

		public void Translate(Vector3 v, Space space = Space.Self) => position += v;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 right => new(1, 0);
		public static Vector2 up => new(0, 1);
		public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public enum Space { World, Self }
	public enum KeyCode { Space, Escape }

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 here; in Unity it is the measured time of the last frame.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public static class Input
	{
		internal static KeyCode[] now = { }, before = { };

		public static bool GetKey(KeyCode k) => now.Contains(k);
		public static bool GetKeyDown(KeyCode k) => now.Contains(k) && !before.Contains(k);
	}

	public class Light : Component { public float spotAngle; }
	public class AudioSource : Component { public bool mute; }
	public class Collider2D : Component { public Vector2 size = new(1, 1); }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, so values are lost when the process ends, unlike Unity, which saves
		/// them.
		/// </summary>
		static Dictionary<string, float> prefs = new();

		public static float GetFloat(string key) => prefs.GetValueOrDefault(key);
		public static void SetFloat(string key, float value) => prefs[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Dictionary<int, Action> scenes;
		public static int buildIndex;
		public static List<GameObject> objects = new();
		static int? next;
		static HashSet<MonoBehaviour> started = new();
		static HashSet<(Collider2D, Collider2D)> touching = new();

		public static void LoadScene(int index) => next = index;

		public static void Build(int index)
		{
			objects.Clear();
			buildIndex = index;
			scenes[index]();
		}

		public static void Frame(params KeyCode[] keys)
		{
			Input.before = Input.now;
			Input.now = keys;
			Send(Active<MonoBehaviour>(), "Start");
			foreach (var rb in Active<Rigidbody2D>())
			{
				rb.velocity.y -= 9.81f * Time.deltaTime;
				rb.transform.position += rb.velocity * Time.deltaTime;
			}
			var colliders = Active<Collider2D>();
			var now = new HashSet<(Collider2D, Collider2D)>();
			// Any two overlapping active colliders get OnTriggerEnter2D here, while Unity needs
			// one of them to be a trigger and a Rigidbody2D in the pair.
			foreach (var a in colliders)
				foreach (var b in colliders.SkipWhile(c => c != a).Skip(1))
					if (Overlap(a, b) && now.Add((a, b)) && !touching.Contains((a, b)))
					{
						Send(a.gameObject.components.OfType<MonoBehaviour>(), "OnTriggerEnter2D", b);
						Send(b.gameObject.components.OfType<MonoBehaviour>(), "OnTriggerEnter2D", a);
					}
			touching = now;
			Send(Active<MonoBehaviour>(), "Update");
			if (next is int index)
			{
				next = null;
				Build(index);
			}
		}

		static List<T> Active<T>() => objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();

		static bool Overlap(Collider2D a, Collider2D b) =>
			Math.Abs(a.transform.position.x - b.transform.position.x) * 2 < a.size.x + b.size.x
			&& Math.Abs(a.transform.position.y - b.transform.position.y) * 2 < a.size.y + b.size.y;

		static void Send(IEnumerable<MonoBehaviour> scripts, string message, params object[] args)
		{
			foreach (var s in scripts.ToList())
				if (message != "Start" || started.Add(s))
					try { s.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, args); }
					catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
		}
	}
}
