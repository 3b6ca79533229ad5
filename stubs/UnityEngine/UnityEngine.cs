// Stand-in for UnityEngine (Unity 4.x), the host that cannot run here: the members the scripts call,
// plus Host, the player's own part (scenes by build index, the frame loop, input, the screen).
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
		/// <summary>
		/// Only a null check here; in Unity this is also false for an object that has been
		/// destroyed.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>
		/// Only a GameObject can be copied in this stub, and its components are copied shallowly
		/// and without any child objects, whereas Unity copies the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var from = (GameObject)original;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = from.transform.position;
			foreach (var c in from.components.Skip(1))
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.SetActive(from.activeSelf);
			Host.Awake(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Console.Error.WriteLine(message); }
		// Runs the routine to its first yield; no script does anything after one.
		public void StartCoroutine(IEnumerator routine) { routine.MoveNext(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return Host.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform up;
		List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return up; }
			set { if (up) up.children.Remove(this); up = value; if (up) up.children.Add(this); }
		}

		public void LookAt(Transform target) { rotation = Quaternion.FromToRotation(Vector3.forward, target.position - position); }
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }
	}

	/// <summary>The player's part, not Unity's API: scenes, frames, input, what was drawn, opened or quit.</summary>
	public static class Host
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool click, quit;
		public static string url;
		public static List<Rect> drawn = new List<Rect>();
		internal static int next = -1;
		internal static AsyncOperation loading;
		static HashSet<(SphereCollider, SphereCollider)> contacts = new HashSet<(SphereCollider, SphereCollider)>();

		public static void Reset()
		{
			objects.Clear(); scenes.Clear(); keys.Clear(); contacts.Clear(); drawn.Clear(); PlayerPrefs.prefs.Clear();
			click = quit = AudioListener.pause = false; url = null; next = -1;
			Time.time = 0; Time.timeScale = 1;
		}

		public static void Load(int index)
		{
			next = -1;
			if (loading != null) loading.progress = 1;
			objects.Clear(); contacts.Clear();
			Application.loadedLevel = index;
			scenes[index]();
			foreach (var o in objects.ToList()) Awake(o);
		}

		internal static void Awake(GameObject o)
		{
			if (o.activeInHierarchy) foreach (var c in o.components.ToList()) if (!c.awoken) { c.awoken = true; Send(c, "Awake"); }
		}

		/// <summary>The enabled behaviours on objects active in the hierarchy, checked as each is reached.</summary>
		public static IEnumerable<Behaviour> Live()
		{
			return objects.ToList().SelectMany(o => o.components.OfType<Behaviour>().ToList()).Where(b => b.enabled && b.gameObject.activeInHierarchy);
		}

		public static void Send(Component c, string message, object arg = null)
		{
			var m = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
		}

		public static void Pause(bool paused) { foreach (var b in Live()) Send(b, "OnApplicationPause", paused); }

		public static void Frame(float step = 1 / 60f)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			drawn.Clear();
			foreach (var o in objects.ToList()) Awake(o);
			foreach (var b in Live()) if (!b.started) { b.started = true; Send(b, "Start"); }
			foreach (var b in Live()) if (b.started) Send(b, "Update");
			Touch();
			foreach (var b in Live()) Send(b, "OnGUI");
			keys.Clear(); click = false;
			if (next >= 0) Load(next);
		}

		internal static List<SphereCollider> Colliders()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<SphereCollider>()).ToList();
		}

		static void Touch()
		{
			var all = Colliders();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					var a = all[i]; var b = all[j];
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) contacts.Remove((a, b));
					else if (contacts.Add((a, b))) { Hit(a, b); Hit(b, a); }
				}
		}

		static void Hit(Collider own, Collider other)
		{
			foreach (var c in own.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(c, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
		}
	}

	public static class Time { public static float time, deltaTime, timeScale = 1; }
	public enum KeyCode { Escape, L }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
		/// <summary>
		/// Only button 0 can ever be down in this stub; the right and middle buttons always give
		/// false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.click; }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		/// <summary>
		/// Does nothing here, and the prefs live in memory only until Host.Reset; Unity writes them
		/// to storage.
		/// </summary>
		public static void Save() { }
	}

	public static class AudioListener { public static bool pause; }
	public class AsyncOperation { public float progress; }

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int index) { Host.next = index; }
		// The scene is found at once, so only its activation at the end of the frame is left (Unity's 0.9).
		public static AsyncOperation LoadLevelAsync(int index) { Host.next = index; return Host.loading = new AsyncOperation { progress = 0.9f }; }
		public static void OpenURL(string url) { Host.url = url; }
		public static void Quit() { Host.quit = true; }
	}

	/// <summary>
	/// Fixed at 1280 × 720 in this stub, where Unity reports the real screen size.
	/// </summary>
	public static class Screen { public const int width = 1280, height = 720; }
	public static class GUI { public static void DrawTexture(Rect position, Texture image) { Host.drawn.Add(position); } }
	public static class Debug { public static void DrawLine(Vector3 start, Vector3 end, Color color) { } }
	public static class Mathf
	{
		public static float Clamp01(float value) { return Math.Clamp(value, 0, 1); }
		public static int Max(int a, int b) { return Math.Max(a, b); }
	}
	public static class Random { public static int Range(int min, int max) { return max > min ? new System.Random().Next(min, max) : min; } }

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	/// <summary>
	/// The length is ignored; with StartCoroutine stopping at the first yield, no wait ever ends
	/// here, unlike Unity.
	/// </summary>
	public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
	public class HideInInspector : Attribute { }

	public struct Color { public float r, g, b, a; public static Color red = new Color { r = 1, a = 1 }; }
	public struct LayerMask { public int value; public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; } }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up = new Vector3(0, 1, 0), forward = new Vector3(0, 0, 1);
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }
		public Vector3 normalized { get { return this * (1 / magnitude); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public override string ToString() { return $"({x:0.0}, {y:0.0}, {z:0.0})"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity = new Quaternion { w = 1 };

		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			var axis = Vector3.Cross(from, to);
			float w = from.magnitude * to.magnitude + Vector3.Dot(from, to);
			if (w < 1e-6f * from.magnitude * to.magnitude) // opposite: a half turn about any axis across from
			{
				axis = Math.Abs(from.x) > Math.Abs(from.z) ? new Vector3(-from.y, from.x, 0) : new Vector3(0, -from.z, from.y);
				w = 0;
			}
			float n = (float)Math.Sqrt(axis.sqrMagnitude + w * w);
			return n == 0 ? identity : new Quaternion { x = axis.x / n, y = axis.y / n, z = axis.z / n, w = w / n };
		}
	}
}
