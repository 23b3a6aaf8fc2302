// Stand-in for the Unity engine (UnityEngine), which is not here: only the types and members that the
// game's scripts, the example and the tests call. It does plainly the engine's work that the scripts
// rely on (the frame loop, coroutines, cloning, 2D triggers, PlayerPrefs); it draws and plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a GameObject clones here: any other Object gives an invalid cast, unlike Unity,
		/// which also clones a component together with its object.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return Engine.Clone((GameObject)original);
		}

		/// <summary>
		/// The copy keeps the original's parent here, whereas Unity's three-argument Instantiate
		/// leaves the new object with no parent.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Engine.Clone((GameObject)original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// Only a GameObject can be passed here: a component gives an invalid cast, unlike Unity,
		/// which destroys just that component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}

		internal Object Copy()
		{
			return (Object)MemberwiseClone();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool live)
		{
			this.name = name;
			AddComponent<Transform>();
			if (live)
				Engine.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public GameObject gameObject => this;

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Returns nothing here, where Unity returns a Coroutine that can be kept and stopped.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine { owner = this, routine = routine });
		}
	}

	/// <summary>A box of width by height around its object's position.</summary>
	public class Collider2D : Component
	{
		/// <summary>
		/// Unity's Collider2D has no width or height; here every collider is a box of this size,
		/// centred on its object's position and never rotated.
		/// </summary>
		public float width = 1;
		public float height = 1;

		internal bool Overlaps(Collider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < width + other.width && Math.Abs(a.y - b.y) * 2 < height + other.height;
		}
	}

	public class Animation : Component
	{
		public string lastPlayed;

		/// <summary>
		/// Only records the name: unlike Unity's, it returns nothing and plays no clip.
		/// </summary>
		public void Play(string animation)
		{
			lastPlayed = animation;
		}
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Engine.lines.Add("sound " + gameObject.name);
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

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color yellow => new Color(1, 1, 0, 1);
		public static Color magenta => new Color(1, 0, 1, 1);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		// A fixed seed, so that the same input plays the same game.
		static readonly System.Random draws = new System.Random(1);

		public static int Range(int min, int max) => draws.Next(min, max);
		public static float Range(float min, float max) => min + (float)draws.NextDouble() * (max - min);
	}

	/// <summary>Kept in memory for the run: scenes share it, as in the engine.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static float GetFloat(string key) => floats.TryGetValue(key, out float value) ? value : 0;
		public static void SetFloat(string key, float value) => floats[key] = value;

		public static void DeleteAll()
		{
			ints.Clear();
			floats.Clear();
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}
	}

	public static class Resources
	{
		/// <summary>The assets are not here: a blank placeholder named after the path's last part.</summary>
		public static Object Load(string path)
		{
			return Engine.Asset(path.Substring(path.LastIndexOf('/') + 1));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// A null message throws here, where Unity logs it as Null.
			Engine.lines.Add(message.ToString());
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The stand-in's own loop, which the host program drives in the engine's place: the live objects of
	/// the scene, one frame at a time, the scene that a script asked for, and the lines left by sounds and logs.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> lines = new List<string>();
		public static string levelToLoad;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double resumeAt;
			public int frame;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static double time;
		static int frame;

		/// <summary>An object outside the scene, such as a prefab: only its clones run.</summary>
		public static GameObject Asset(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>Drops the scene's objects and coroutines.</summary>
		public static void Clear()
		{
			objects.Clear();
			routines.Clear();
			touching.Clear();
			levelToLoad = null;
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			List<GameObject> scene = objects.FindAll(o => o.active && !o.destroyed);
			foreach (GameObject o in scene)
				foreach (MonoBehaviour behaviour in Behaviours(o))
					if (!behaviour.started)
					{
						behaviour.started = true;
						Call(behaviour, "Start");
					}
			Triggers(scene);
			foreach (GameObject o in scene)
				if (o.active && !o.destroyed)
					foreach (MonoBehaviour behaviour in Behaviours(o))
						Call(behaviour, "Update");
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && time + 1e-6 >= r.resumeAt && !r.owner.gameObject.destroyed)
					Step(r);
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
		}

		/// <summary>Runs a coroutine to its next yield, and keeps it while it has one.</summary>
		internal static void Step(Routine r)
		{
			routines.Remove(r);
			if (!r.routine.MoveNext())
				return;
			r.frame = frame;
			r.resumeAt = time + (r.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(r);
		}

		static void Triggers(List<GameObject> scene)
		{
			List<Collider2D> boxes = new List<Collider2D>();
			foreach (GameObject o in scene)
				if (o.GetComponent<Collider2D>() is Collider2D box)
					boxes.Add(box);
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].Overlaps(boxes[j]))
					{
						now.Add((boxes[i], boxes[j]));
						Touch(boxes[i], boxes[j], touching.Contains((boxes[i], boxes[j])) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
					}
			foreach ((Collider2D a, Collider2D b) in touching)
				if (!now.Contains((a, b)) && !a.gameObject.destroyed && !b.gameObject.destroyed)
					Touch(a, b, "OnTriggerExit2D");
			touching = now;
		}

		static void Touch(Collider2D a, Collider2D b, string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours(a.gameObject))
				Call(behaviour, message, b);
			foreach (MonoBehaviour behaviour in Behaviours(b.gameObject))
				Call(behaviour, message, a);
		}

		static List<MonoBehaviour> Behaviours(GameObject o)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (Component component in o.components)
				if (component is MonoBehaviour behaviour)
					found.Add(behaviour);
			return found;
		}

		static void Call(MonoBehaviour behaviour, string message, params object[] arguments)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, arguments);
		}

		/// <summary>
		/// Copies the object and its components; fields that pointed at the original or its components
		/// point at the copy's. The copy's behaviours start in the next frame.
		/// </summary>
		internal static GameObject Clone(GameObject original)
		{
			GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
			clone.transform.position = original.transform.position;
			clone.transform.rotation = original.transform.rotation;
			clone.transform.parent = original.transform.parent;
			Dictionary<object, object> copies = new Dictionary<object, object> { [original] = clone, [original.transform] = clone.transform };
			foreach (Component component in original.components)
				if (!(component is Transform))
				{
					Component copy = (Component)component.Copy();
					copy.gameObject = clone;
					if (copy is MonoBehaviour behaviour)
						behaviour.started = false;
					clone.components.Add(copy);
					copies[component] = copy;
				}
			foreach (Component copy in clone.components)
				for (Type type = copy.GetType(); type != null; type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(copy) is object value && !value.GetType().IsValueType && copies.TryGetValue(value, out object pointed))
							field.SetValue(copy, pointed);
			return clone;
		}
	}
}
