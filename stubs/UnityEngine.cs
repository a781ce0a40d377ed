// Stand-in for the Unity engine, which can't run here: only the members that the scripts call,
// enough for the start (example/Program.cs) to play the engine's part.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) { return o != null; }

		public static Object Instantiate(Object original)
		{
			GameObject g = (GameObject)original;
			GameObject copy = new GameObject(g.name);
			copy.transform.position = g.transform.position;
			foreach (Component c in g.components)
			{
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			return copy;
		}

		public static void Destroy(GameObject g)
		{
			g.SendMessage("OnDestroy", null);
			GameObject.live.Remove(g);
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> live = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T) return (T)c;
			}
			return null;
		}

		public void SetActive(bool value) { activeSelf = value; }

		public static GameObject Find(string name)
		{
			foreach (GameObject g in live)
			{
				if (g.activeSelf && g.name == name) return g;
			}
			return null;
		}

		// Calls the method, private or public, on each component that has it, as the engine does.
		public void SendMessage(string method, object value)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class BoxCollider2D : Behaviour { }
	public class Transform { public Transform parent; public Vector3 position; }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class MonoBehaviour : Behaviour
	{
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public static void print(object message) { Debug.Log(message); }
	}

	// The speaker's stand-in: a sound is a line on the console.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("sound: " + clip.name); }
	}

	public class Animator : Behaviour
	{
		// Made on first use, so that copies of a prefab don't share it.
		Dictionary<string, int> values;

		public void SetInteger(string name, int value)
		{
			if (values == null) values = new Dictionary<string, int>();
			values[name] = value;
		}

		public int GetInteger(string name)
		{
			int value = 0;
			if (values != null) values.TryGetValue(name, out value);
			return value;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y) : this(x, y, 0) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)System.Math.Round(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float unscaledDeltaTime; // the frame's seconds, set by the start
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool hasQuit;
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void Quit() { hasQuit = true; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static List<KeyCode> held = new List<KeyCode>(); // set by the start for one frame
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	public static class Resources
	{
		// The project's assets aren't here: a blank, inactive placeholder named after the path.
		public static Object Load(string path)
		{
			GameObject g = new GameObject(path);
			g.SetActive(false);
			return g;
		}
	}
}
