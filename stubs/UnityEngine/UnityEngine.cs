// A stand-in for the Unity engine: the members that the scripts call, and a frame driver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Removes the object from the level at once.
		public static void Destroy(Object obj) => GameObject.live.Remove(obj as GameObject);

		public static Object FindObjectOfType(Type type) =>
			GameObject.live.Where(g => g.activeSelf).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object
	{
		public static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag;
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
		}

		public bool CompareTag(string tag) => this.tag == tag;

		public static GameObject FindGameObjectWithTag(string tag) => live.Find(g => g.activeSelf && g.tag == tag);

		/// <summary>
		/// Deactivating calls no OnDisable here, unlike Unity, which calls it on the object's
		/// enabled scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			bool waking = value && !activeSelf;
			activeSelf = value;
			if (waking)
				foreach (Component c in components)
					c.Call("OnEnable", null);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// A message that no script receives is an error.
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= c.Call(methodName, value);
			// Unity logs an error when a message finds no receiver and then goes on; this stub
			// throws instead.
			if (!received)
				throw new MissingMethodException(name + " has no receiver for " + methodName);
		}

		// Time moves on, then each script of each active object gets Start once, then Update.
		public static void PlayFrame(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (string step in new[] { "Start", "Update" })
				foreach (GameObject g in live.ToArray())
					foreach (Component c in g.components)
						if (g.activeSelf && live.Contains(g) && c.started == (step == "Update"))
						{
							c.started = true;
							c.Call(step, null);
						}
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);

		internal bool Call(string methodName, object value)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return m != null;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform
	{
		Vector3 local;
		Transform up;
		/// <summary>
		/// localScale starts at zero here, whereas a Unity transform starts at one.
		/// </summary>
		public Vector3 eulerAngles, localScale;

		// Follows the parent's position only.
		public Vector3 position
		{
			get => up == null ? local : up.position + local;
			set => local = up == null ? value : value - up.position;
		}

		public Transform parent
		{
			get => up;
			set
			{
				Vector3 p = position;
				up = value;
				position = p;
			}
		}

		// Turns about the vertical axis only.
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			eulerAngles = new Vector3(0f, (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0f);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
		}

		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();

		public static int Range(int min, int max) => numbers.Next(min, max);
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Animator : Component
	{
		public List<string> triggers = new List<string>();

		/// <summary>
		/// The trigger is only recorded and drives no state machine, unlike Unity's Animator.
		/// </summary>
		public void SetTrigger(string name) => triggers.Add(name);
	}

	public class AudioSource : Component
	{
		public bool enabled = true;
		public int plays;
		public AudioClip playedOneShot;

		/// <summary>
		/// Play only counts calls and PlayOneShot only keeps the last clip; no sound plays, unlike
		/// Unity.
		/// </summary>
		public void Play() => plays++;

		public void PlayOneShot(AudioClip clip) => playedOneShot = clip;
	}

	public class AudioClip : Object
	{
	}

	public class Collider : Component
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
