// A stand-in for the Unity 4 engine (UnityEngine), not the engine: only the members that the scripts in
// src/ call, each doing the plain thing, with the engine's frame loop and contacts, driven by the host
// (example/). Nothing is drawn, physics moves nothing, and the speakers and Android print what they do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();

		// One frame of dt seconds: object by object in creation order, each active behaviour gets Start once,
		// then Update. Objects made during the frame join from the next.
		public static void Frame(float dt) {
			Time.deltaTime = dt;
			foreach (GameObject o in objects.ToArray())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray()) {
					if (o.activeSelf && !b.started) {
						b.started = true;
						b.Send("Start");
					}
					if (o.activeSelf) b.Send("Update");
				}
		}

		// The host says two colliders met: like physics, only when both objects are active and both colliders enabled.
		public static void Meet(Collider a, Collider b) {
			if (a.enabled && b.enabled && a.gameObject.activeSelf && b.gameObject.activeSelf) {
				a.gameObject.Send("OnTriggerEnter", b);
				b.gameObject.Send("OnTriggerEnter", a);
			}
		}
	}

	public class Object {
		public string name;
		public static implicit operator bool(Object o) { return o != null; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// The clone is always active, and each component but the transform is a field-by-field
			// copy whose reference fields point where the original's do; Unity keeps the
			// original's active state.
			GameObject g = (GameObject)original, clone = new GameObject(g.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = g.transform.localScale;
			foreach (Component c in g.components.Skip(1)) clone.Add((Component)c.MemberwiseClone());
			return clone;
		}
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			Add(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component AddComponent(Type type) { return Add((Component)Activator.CreateInstance(type)); }

		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) {
				b.started = false;
				if (activeSelf) b.Send("OnEnable");
			}
			return c;
		}

		public void SetActive(bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			Send(value ? "OnEnable" : "OnDisable");
		}

		internal void Send(string message, params object[] args) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) b.Send(message, args);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print(object message) { Debug.Log(message); }

		// Messages go by name, as in Unity, where the scripts' methods are private.
		internal void Send(string message, params object[] args) {
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	// No parents: localPosition is position.
	public class Transform : Component {
		public Vector3 position, localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localPosition { get { return position; } set { position = value; } }

		public Vector3 TransformPoint(float x, float y, float z) {
			return position + rotation * Vector3.Scale(localScale, new Vector3(x, y, z));
		}

		public void LookAt(Transform target, Vector3 worldUp) {
			rotation = Quaternion.LookRotation(target.position - position, worldUp);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static readonly Vector3 zero = new Vector3(0, 0, 0), one = new Vector3(1, 1, 1);
		public static readonly Vector3 up = new Vector3(0, 1, 0), down = new Vector3(0, -1, 0);
		public static readonly Vector3 right = new Vector3(1, 0, 0), left = new Vector3(-1, 0, 0);
		public static readonly Vector3 forward = new Vector3(0, 0, 1), back = new Vector3(0, 0, -1);

		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector gives NaN components here, where Unity returns the zero vector for a
		/// near-zero length.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / magnitude); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z), t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		// The rotation whose columns are right, up and forward, turned into a quaternion.
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) {
			Vector3 f = forward.normalized, r = Vector3.Cross(upwards, f).normalized, u = Vector3.Cross(f, r);
			float s;
			if (r.x + u.y + f.z > 0) {
				s = (float)Math.Sqrt(1 + r.x + u.y + f.z) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z) {
				s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			s = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
		}

		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w); }
	}

	// Unit mass; bodies are not moved.
	public class Rigidbody : Component {
		public Vector3 velocity;
		/// <summary>
		/// The velocity changes at once by force times the frame's deltaTime, with no mass, gravity
		/// or drag, where Unity applies the force at its next physics step.
		/// </summary>
		public void AddRelativeForce(Vector3 force) { velocity = velocity + transform.rotation * force * Time.deltaTime; }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit { }

	public class Collider : Component {
		public bool enabled = true;

		// A unit box scaled by localScale at the position.
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			float near = 0, far = distance;
			for (int i = 0; i < 3; i++) {
				float o = ray.origin[i] - transform.position[i], d = ray.direction[i], h = Math.Abs(transform.localScale[i]) / 2;
				if (d == 0) {
					if (Math.Abs(o) > h) far = -1;
					continue;
				}
				near = Math.Max(near, Math.Min((-h - o) / d, (h - o) / d));
				far = Math.Min(far, Math.Max((-h - o) / d, (h - o) / d));
			}
			// hitInfo carries nothing, unlike Unity, which fills in the hit's point, normal and
			// distance.
			hitInfo = new RaycastHit();
			return near <= far;
		}
	}

	// Screen point = world point less the camera's position, looking along +z.
	public class Camera : Component {
		/// <summary>
		/// This is the first object holding a Camera, where Unity picks the camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
		public Vector3 WorldToScreenPoint(Vector3 position) { return position - transform.position; }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position + transform.position; }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), Vector3.forward); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public void Play() { PlayOneShot(clip); }
		public void PlayOneShot(AudioClip clip) { Console.WriteLine(gameObject.name + " plays " + clip.name); }
		public void Stop() { } // the speaker only prints what it starts
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static readonly Color green = new Color(0, 1, 0, 1), red = new Color(1, 0, 0, 1);
		public override string ToString() { return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
	}

	public class Material : Object {
		public Color color;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class TextAsset : Object {
		public string text;
	}

	// Text assets only: Resources/NAME.txt beside the build.
	public static class Resources {
		public static Object Load(string path, Type systemTypeInstance) {
			// A missing file throws here, where Unity returns null; the type argument is ignored.
			return new TextAsset { text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt")) };
		}
	}

	// In memory.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }
	public enum KeyCode { LeftArrow, RightArrow }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// Set by the host.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool mouseButtonUp;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseButtonUp; }
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Mathf {
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// The Android side: prints the Java call.
	public class AndroidJavaObject : IDisposable {
		string java;
		public AndroidJavaObject(string java) { this.java = java; }
		/// <summary>
		/// Reads no Java field, unlike Unity: it gives an object named by the dotted path, so a
		/// later CallStatic prints that path.
		/// </summary>
		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(java + "." + fieldName); }
		/// <summary>
		/// The arguments are ignored and no Java runs; only the call's name is printed.
		/// </summary>
		public void CallStatic(string methodName, params object[] args) { Console.WriteLine("Android: " + java + "." + methodName + "()"); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
