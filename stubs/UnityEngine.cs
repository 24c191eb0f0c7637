// Stand-in for the Unity engine (UnityEngine): a plain scene of GameObjects and components with
// the lifecycle Unity gives them (Awake, Start, Update, coroutines, SendMessage, level loads).
// Only the members that src/ calls, plus UnityHost, the one way a host runs frames. No physics
// and no renderer are rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t)
		{
			if (!o) return;
			// A zero delay removes the object at once here, while Unity destroys it at the end of
			// the current frame, so later code in the same Update already sees it as null.
			if (t > 0f) { UnityHost.destroyAt.Add(new KeyValuePair<Object, float>(o, Time.time + t)); return; }
			if (o is GameObject go) go.Remove();
			else if (o is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
			else o.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			// The root of the object is kept even when the object itself has a parent, unlike
			// Unity, where this works only for root objects.
			if (go) go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate(Object original)
		{
			if (original is Component c)
			{
				GameObject copy = GameObject.CloneTree(c.gameObject, null);
				return copy.components[c.gameObject.components.IndexOf(c)];
			}
			return GameObject.CloneTree((GameObject)original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;
		/// <summary>
		/// Any string can be set as a tag here, while Unity throws for a tag not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = new Transform();
			Attach(transform);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only Awake runs on activation here, and only for scripts not yet awoken; OnEnable and
		/// OnDisable are never called, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy)
				foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour>()) b.Awaken();
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		internal List<T> GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			if (!activeInHierarchy) return found;
			found.AddRange(components.OfType<T>());
			foreach (Transform child in transform.children.ToList()) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is MonoBehaviour b && activeInHierarchy) b.Awaken();
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public void SendMessage(string methodName) { Send(methodName, false, null); }
		public void SendMessage(string methodName, object value) { Send(methodName, true, value); }

		/// <summary>
		/// The message reaches scripts even on an inactive object, while Unity sends no messages to
		/// inactive objects.
		/// </summary>
		void Send(string methodName, bool withValue, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = MonoBehaviour.Find(b.GetType(), methodName, withValue);
				if (m == null) continue;
				received = true;
				MonoBehaviour.Call(b, m, m.GetParameters().Length == 1 ? new[] { value } : null);
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		internal void Remove()
		{
			foreach (Transform child in transform.children.ToList()) child.gameObject.Remove();
			transform.parent = null;
			foreach (Component c in components) c.destroyed = true;
			destroyed = true;
			all.Remove(this);
		}

		internal static GameObject CloneTree(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			copy.transform.parent = parent;
			foreach (Component c in original.components.Skip(1)) copy.Attach(c.CloneFor());
			foreach (Transform child in original.transform.children) CloneTree(child.gameObject, copy.transform);
			if (parent == null && copy.activeInHierarchy)
				foreach (MonoBehaviour b in copy.GetComponentsInChildren<MonoBehaviour>()) b.Awaken();
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		internal virtual Component CloneFor() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	/// <summary>What a coroutine is while it runs: its steps and the game time it waits for.</summary>
	public sealed class Coroutine
	{
		internal readonly IEnumerator routine;
		internal float resumeAt;
		internal int yieldedFrame;
		internal bool done;

		internal Coroutine(IEnumerator routine) { this.routine = routine; }

		internal void Step()
		{
			if (done) return;
			if (!routine.MoveNext()) { done = true; return; }
			// Any yielded value other than WaitForSeconds, such as another coroutine, waits one
			// frame here, while Unity waits for that value's own condition.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Time.time + (wait == null ? 0f : wait.seconds);
			yieldedFrame = Time.frameCount;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal bool awoken, started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(routine);
			coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
			coroutines.Clear();
		}

		internal override Component CloneFor()
		{
			MonoBehaviour copy = (MonoBehaviour)base.CloneFor();
			copy.awoken = copy.started = false;
			copy.coroutines = new List<Coroutine>();
			return copy;
		}

		internal void Awaken()
		{
			if (awoken) return;
			awoken = true;
			Run("Awake");
		}

		internal void Run(string lifecycleMethod)
		{
			MethodInfo m = Find(GetType(), lifecycleMethod, false);
			if (m != null) Call(this, m, null);
		}

		internal void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (!this || !gameObject.activeInHierarchy) { StopAllCoroutines(); return; }
				if (!c.done && Time.frameCount > c.yieldedFrame && Time.time >= c.resumeAt) c.Step();
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static MethodInfo Find(Type type, string name, bool withValue)
		{
			string key = type.FullName + "." + name + withValue;
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(flags).Where(m => m.Name == name && (m.GetParameters().Length == 0 || withValue && m.GetParameters().Length == 1))
					.OrderBy(m => m.GetParameters().Length == (withValue ? 1 : 0) ? 0 : 1).FirstOrDefault();
			return methods[key] = found;
		}

		internal static void Call(MonoBehaviour target, MethodInfo m, object[] args)
		{
			try { m.Invoke(m.IsStatic ? null : target, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;
		/// <summary>
		/// Only world values are kept: rotating or scaling a parent neither turns nor moves its
		/// children as in Unity, and only a change of position is passed down.
		/// </summary>
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children) child.position += delta;
			}
		}

		public Quaternion rotation
		{
			get { return Quaternion.Euler(eulerAngles); }
			set { eulerAngles = value.eulerAngles; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void DetachChildren()
		{
			foreach (Transform child in children.ToList()) child.parent = null;
		}

		public void Rotate(Vector3 eulers) { eulerAngles += eulers; }
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer { }
	public class MeshRenderer : Renderer { }
	public class ParticleSystemRenderer : Renderer { }

	public class Collider : Component
	{
		public bool enabled = true;
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	public class BoxCollider : Collider { }
	public class CharacterController : Collider { }

	public class BoxCollider2D : Behaviour { }
	public class Rigidbody : Component { }

	public class Rigidbody2D : Component
	{
		public bool fixedAngle;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void PlayDelayed(float delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	[RequireComponent(typeof(ParticleSystemRenderer))]
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public bool Play() { return isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Sprite : Object { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>The camera tagged "MainCamera"; a scene without one gets the default orthographic camera.</summary>
		public static Camera main
		{
			// Where Unity returns null for a scene with no camera tagged MainCamera, this stub
			// creates one at z -10 with orthographicSize 5.
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				if (go != null && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				go = new GameObject("Main Camera");
				go.tag = "MainCamera";
				go.transform.position = new Vector3(0f, 0f, -10f);
				return go.AddComponent<Camera>();
			}
		}

		float PixelsPerUnit { get { return Screen.height / (2f * orthographicSize); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y + (p.y - Screen.height / 2f) / PixelsPerUnit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		internal static bool down, up;
		/// <summary>
		/// Only the left button (0) is reported here; any other button always reads false, unlike
		/// Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		internal static string file;

		internal static void Load(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.LastIndexOf('=');
				if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
			}
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			// Each SetInt rewrites the whole file at once, while Unity keeps changes in memory
			// until PlayerPrefs.Save or quitting.
			File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { UnityHost.pendingLevel = name; }
		public static void LoadLevel(int index) { UnityHost.pendingLevel = index.ToString(); }
		public static void OpenURL(string url) { UnityHost.openedURL = url; Debug.Log("OpenURL " + url); }
		/// <summary>
		/// Quit only sets UnityHost.quit and frames go on running, unlike Unity, where the player
		/// closes.
		/// </summary>
		public static void Quit() { UnityHost.quit = true; }
	}

	/// <summary>
	/// The host's part of the stand-in: runs frames as Unity does and tells what the game asked of it.
	/// Levels are named; a level loaded by build index gets the index as its name.
	/// </summary>
	public static class UnityHost
	{
		internal static readonly List<KeyValuePair<Object, float>> destroyAt = new List<KeyValuePair<Object, float>>();
		internal static string pendingLevel;
		static bool wasHeld;
		/// <summary>Builds the named level's scene once its load has destroyed the old one.</summary>
		public static Action<string> BuildLevel;
		public static string loadedLevel;
		public static string openedURL;
		public static bool quit;
		/// <summary>Whether the player holds the pointer down; Input reports the edges.</summary>
		public static bool mouseHeld;

		/// <summary>Runs one frame: Start of new scripts, Update, coroutines, timed destroys, then a pending level load.</summary>
		public static void Frame(float seconds = 1f / 60f)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.down = mouseHeld && !wasHeld;
			Input.up = !mouseHeld && wasHeld;
			wasHeld = mouseHeld;
			// Only Start, Update and coroutines run in a frame; FixedUpdate, LateUpdate and OnGUI
			// are never called, unlike Unity.
			List<MonoBehaviour> scripts = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in scripts)
				if (b && b.enabled && b.gameObject.activeInHierarchy && !b.started) { b.started = true; b.Awaken(); b.Run("Start"); }
			foreach (MonoBehaviour b in scripts)
				if (b && b.enabled && b.gameObject.activeInHierarchy && b.started) b.Run("Update");
			foreach (MonoBehaviour b in GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) b.RunCoroutines();
			foreach (KeyValuePair<Object, float> due in destroyAt.Where(d => Time.time >= d.Value).ToList())
			{
				destroyAt.Remove(due);
				Object.Destroy(due.Key);
			}
			if (pendingLevel != null) Load();
		}

		/// <summary>Runs frames for the given seconds of real time.</summary>
		public static void Run(float seconds, float frame = 1f / 60f)
		{
			for (float t = 0f; t < seconds - frame / 2f; t += frame) Frame(frame);
		}

		static void Load()
		{
			loadedLevel = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in GameObject.all.Where(g => !g.keep && g.transform.parent == null).ToList()) go.Remove();
			Debug.Log("Loaded level " + loadedLevel);
			BuildLevel?.Invoke(loadedLevel);
		}

		/// <summary>Takes an object out of the scene, as a prefab that only Instantiate copies.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (Transform t in go.GetComponentsInChildren<Transform>()) GameObject.all.Remove(t.gameObject);
			return go;
		}

		/// <summary>Keeps PlayerPrefs in this file (null: in memory), reading what it holds.</summary>
		public static void PrefsFile(string path) { PlayerPrefs.Load(path); }

		/// <summary>A new session: empty scene, in-memory empty prefs, time at 0, pointer up.</summary>
		public static void Reset(int seed = 1)
		{
			foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null).ToList()) go.Remove();
			destroyAt.Clear();
			PlayerPrefs.Load(null);
			Random.source = new System.Random(seed);
			Time.timeScale = 1f;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Input.mousePosition = Input.acceleration = Vector3.zero;
			mouseHeld = wasHeld = Input.down = Input.up = quit = false;
			Cursor.visible = true;
			pendingLevel = loadedLevel = openedURL = null;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	/// <summary>A rotation kept as its Euler angles, turning vectors about z, then x, then y, as Unity does.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			v = Turn(v.x, v.y, q.eulerAngles.z, (a, b) => new Vector3(a, b, v.z));
			v = Turn(v.y, v.z, q.eulerAngles.x, (a, b) => new Vector3(v.x, a, b));
			return Turn(v.z, v.x, q.eulerAngles.y, (a, b) => new Vector3(b, v.y, a));
		}

		static Vector3 Turn(float a, float b, float degrees, Func<float, float, Vector3> make)
		{
			double r = degrees * Math.PI / 180.0, cos = Math.Cos(r), sin = Math.Sin(r);
			return make((float)(a * cos - b * sin), (float)(a * sin + b * cos));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
		public bool Intersects(Bounds o)
		{
			return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
		}
	}
}
