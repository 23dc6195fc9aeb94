// Stand-in for the Unity engine (namespace UnityEngine): the members the game's scripts call, a scene's
// object tree with messages sent by reflection, a frame, and PlayerPrefs kept in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Does nothing in this stub, unlike Unity, which keeps the object through a scene load.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {}

		/// <summary>
		/// Destroys at once here and calls no OnDestroy, unlike Unity, which destroys later in the
		/// frame and calls OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			} else if (obj is GameObject go && !go.destroyed) {
				go.SetActive(false);
				go.transform.parent = null;
				foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
				foreach (Component component in go.components.ToArray()) Destroy(component);
				go.destroyed = true;
				GameObject.all.Remove(go);
			}
		}

		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) { return alive(a) ? (object)a == b : !alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		static bool alive(Object o) { return (object)o != null && !o.destroyed; }
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			all.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name) { return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			// Awake runs here even on an inactive object, unlike Unity, which waits until the
			// object is first active.
			Engine.call(c, "Awake");
			if (activeInHierarchy) Engine.call(c, "OnEnable");
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				received |= Engine.call(b, methodName, value == null ? new object[0] : new[] { value });
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) notify(value ? "OnEnable" : "OnDisable");
		}

		void notify(string method)
		{
			foreach (Component c in components.ToArray()) Engine.call(c, method);
			foreach (Transform t in transform.children.ToArray())
				if (t.gameObject.activeSelf) t.gameObject.notify(method);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour { internal bool started; }

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform _parent;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return _parent; }
			set {
				_parent?.children.Remove(this);
				_parent = value;
				value?.children.Add(this);
			}
		}

		public Transform Find(string name) { return children.FirstOrDefault(t => t.gameObject.name == name); }
	}

	public class Camera : Behaviour
	{
		public static Camera main {
			// Gives the first camera on an active object, with no tag or enabled check, unlike
			// Unity, which gives the first enabled camera tagged MainCamera.
			get { return GameObject.all.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class BoxCollider : Component { public bool enabled = true; }

	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		public bool mute, isPlaying;
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void UnPause() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { Debug.Log("sound " + clip?.name); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public static class Time
	{
		public static float deltaTime, realtimeSinceStartup;
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static event Action quitting;
		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); quitting?.Invoke(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {}

	public static class PlayerPrefs
	{
		// The file the player's saved data is kept in, a "key=value" a line.
		public static string path = "PlayerPrefs.txt";
		private static Dictionary<string, int> _ints;

		static Dictionary<string, int> ints {
			get {
				return _ints ??= File.Exists(path)
					? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0].Trim(), p => int.Parse(p[1]))
					: new Dictionary<string, int>();
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }

		/// <summary>
		/// Writes the file on each call in this stub, unlike Unity, which writes on Save or at
		/// quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			File.WriteAllLines(path, ints.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			_ints = new Dictionary<string, int>();
			File.Delete(path);
		}
	}

	public class AndroidJavaObject
	{
		/// <summary>
		/// Does nothing in this stub, unlike Unity, which calls the Java method.
		/// </summary>
		public virtual void Call(string methodName, params object[] args) {}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		private readonly Type _type;
		/// <summary>
		/// Looks up a C# type of this assembly by the class name, where Unity reaches the Java
		/// class.
		/// </summary>
		public AndroidJavaClass(string className) { _type = typeof(AndroidJavaClass).Assembly.GetType(className); }
		public T GetStatic<T>(string fieldName) { return (T)_type?.GetField(fieldName)?.GetValue(null); }
	}

	/// <summary>
	/// What the engine does and a scene file holds: the frame, a new scene, serialized fields set by name.
	/// </summary>
	public static class Engine
	{
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.realtimeSinceStartup += seconds;
			foreach (MonoBehaviour b in behaviours().Where(b => !b.started)) {
				b.started = true;
				call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours()) if (!b.destroyed) call(b, "Update");
		}

		static MonoBehaviour[] behaviours()
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToArray();
		}

		public static void LoadEmptyScene()
		{
			foreach (GameObject go in GameObject.all.ToArray()) Object.Destroy(go);
			Time.timeScale = 1;
		}

		// Sets a serialized field by name; a string is taken as the name of an enum value.
		public static void Set(Object target, string field, object value)
		{
			FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			f.SetValue(target, value is string s && f.FieldType.IsEnum ? Enum.Parse(f.FieldType, s, true) : value);
		}

		internal static bool call(Component c, string method, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			if (m == null || c.destroyed) return false;
			m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}
