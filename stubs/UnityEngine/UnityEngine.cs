// A plain stand-in for the Unity engine, so that the game's scripts build and run here:
// only the members that the scripts, the example and the tests call. No physics, no rendering:
// whoever runs the scene delivers contacts with SendMessage and advances it with Scene.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A copy of a GameObject and of its components' field values, put into the scene and woken.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.components.Clear();
			foreach (var component in source.components)
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			Scene.objects.Add(copy);
			copy.SendMessage("Awake");
			return copy;
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			if (t > 0f) Scene.destroys.Add((obj, Scene.After(t)));
			else Scene.objects.Remove(obj as GameObject);
		}

		public static Object[] FindObjectsOfType(Type type) =>
			Scene.objects.SelectMany(o => o.components.Prepend<Object>(o)).Where(type.IsInstanceOfType).ToArray();
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => GetComponent<Transform>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject FindWithTag(string tag) => Scene.objects.Find(o => o.tag == tag);

		// Calls the method of that name on each script of this object, as Unity sends its messages.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Scene.Call(script, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Rigidbody2D rigidbody2D => gameObject.GetComponent<Rigidbody2D>();
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class Collider2D : Component
	{
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Scene.Resume(this, routine);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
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

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Vector2
	{
		public float x, y;

		public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };

		public override string ToString() => $"({x:F1}, {y:F1})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed) => generator = new System.Random(seed);

		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Time
	{
		public static float time => Scene.steps * deltaTime;

		public static float deltaTime => 0.02f;
	}

	// What Unity's player loop does, reduced to one fixed step; Unity has no public name for it.
	public static class Scene
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(Object obj, int at)> destroys = new List<(Object, int)>();
		static List<(MonoBehaviour owner, IEnumerator routine, int at)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static int steps;

		// An empty scene at time 0.
		public static void Clear()
		{
			objects.Clear();
			destroys.Clear();
			coroutines.Clear();
			started.Clear();
			steps = 0;
		}

		public static void Step()
		{
			var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts)
				if (started.Add(script)) Call(script, "Start", null);
			foreach (var script in scripts)
				Call(script, "FixedUpdate", null);
			steps++;
			foreach (var (owner, routine, at) in coroutines.ToList())
				if (steps >= at && coroutines.Remove((owner, routine, at))) Resume(owner, routine);
			foreach (var due in destroys.Where(d => steps >= d.at).ToList())
			{
				destroys.Remove(due);
				Object.Destroy(due.obj);
			}
		}

		// The step at which a wait of that many seconds from now is over.
		internal static int After(float seconds) => steps + (int)MathF.Round(seconds / Time.deltaTime);

		internal static void Call(MonoBehaviour script, string methodName, object value)
		{
			var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && objects.Contains(script.gameObject))
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (objects.Contains(owner.gameObject) && routine.MoveNext())
				coroutines.Add((owner, routine, After((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
		}
	}
}
