// Stand-in for the Unity engine: only the members that src/ calls, a scene registry and a frame loop.
// It is not the engine: nothing is drawn, heard or simulated beyond what is written here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine {

	public class Object {
		public string name;

		// Keeps the object's root through scene loads.
		public static void DontDestroyOnLoad(Object target) {
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			// The root of target is kept even when target is a child; Unity keeps only root
			// objects this way and leaves others to be destroyed.
			g.Root().kept = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (c.Step())
				Engine.coroutines.Add(c);
			return c;
		}

		// Sends a message as Unity does: a method of that name, private or public, if there is one.
		internal void Send(string message, params object[] args) {
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class GameObject : Object {
		public Transform transform;
		public bool activeSelf = true; // host
		internal bool kept, destroyed;
		internal List<Component> components = new List<Component>();

		// host: a new object in the scene being built
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() { // host
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Sets the flag alone, with no OnEnable or OnDisable calls as Unity makes.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal GameObject Root() { return transform.parent == null ? this : transform.parent.gameObject.Root(); }

		string Path() { return transform.parent == null ? name : transform.parent.gameObject.Path() + "/" + name; }

		// A plain name, or a path from a root; active objects only.
		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(g => g.activeInHierarchy && (name.Contains("/") ? g.Path() : g.name) == name);
		}

		public void SendMessage(string methodName, object value) { // host: the physics engine's trigger
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Send(methodName, value);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent; // host

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion {
		System.Numerics.Quaternion q;
		public static Quaternion identity { get { return new Quaternion { q = System.Numerics.Quaternion.Identity }; } }

		// Degrees about z, then x, then y, as Unity applies them.
		public static Quaternion Euler(float x, float y, float z) {
			float r = MathF.PI / 180;
			return new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * r, x * r, z * r) };
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion { q = a.q * b.q }; }

		public static Vector3 operator *(Quaternion a, Vector3 v) {
			System.Numerics.Vector3 t = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), a.q);
			return new Vector3(t.X, t.Y, t.Z);
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;

		// Runs to the next yield; false when the routine has ended.
		internal bool Step() {
			if (!routine.MoveNext())
				return false;
			WaitForSeconds w = routine.Current as WaitForSeconds;
			resumeAt = w == null ? 0 : Time.time + w.seconds;
			return true;
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	// Kept in memory.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) {
			object v;
			return prefs.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); } // host
	}

	public enum KeyCode { Escape }

	public static class Input {
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<string> held = new HashSet<string>();

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }

		// host: down in the next frame only
		public static void PressKey(KeyCode key) { pressed.Add(key); }

		// host
		public static void HoldButton(string buttonName, bool hold) {
			if (hold) held.Add(buttonName); else held.Remove(buttonName);
		}

		internal static void NextFrame() {
			down = pressed;
			pressed = new HashSet<KeyCode>();
		}

		internal static void Clear() { pressed.Clear(); down.Clear(); held.Clear(); }
	}

	public static class Application {
		public static string openedURL; // host: the last URL opened
		public static bool quitAsked; // host

		public static int levelCount { get { return Engine.scenes.Count; } }
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		public static void OpenURL(string url) { openedURL = url; Debug.Log("Open URL: " + url); }
		public static void Quit() { quitAsked = true; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.ContainsKey(name) && bools[name]; } // host
	}

	public class Animation : Component {
		string playing;
		public void CrossFade(string animation) { playing = animation; }
		/// <summary>
		/// A crossfaded name counts as playing until another is crossfaded; no clip or length is
		/// kept, whereas in Unity a clip that does not loop stops playing at its end.
		/// </summary>
		public bool IsPlaying(string name) { return playing == name; } // host
	}

	public class Collider : Component { }

	// The ground is the plane y = 0.
	public class CharacterController : Collider {
		public bool isGrounded;

		/// <summary>
		/// Only the plane y = 0 stops the move; Unity's Move also stops against other colliders and
		/// sets isGrounded from any surface below.
		/// </summary>
		public void Move(Vector3 motion) {
			Vector3 p = transform.position;
			p = new Vector3(p.x + motion.x, p.y + motion.y, p.z + motion.z);
			isGrounded = p.y <= 0;
			if (isGrounded)
				p.y = 0;
			transform.position = p;
		}
	}

	// host: the scenes by build index, and the engine's frame
	public static class Engine {
		public static List<Action> scenes = new List<Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();

		static IEnumerable<MonoBehaviour> Behaviours(IEnumerable<GameObject> list) {
			return list.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		// Drops what is not kept, builds the scene, then wakes its behaviours.
		internal static void LoadLevel(int index) {
			foreach (GameObject g in objects.Where(g => !g.Root().kept))
				g.destroyed = true;
			objects.RemoveAll(g => g.destroyed);
			coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
			int first = objects.Count;
			scenes[index]();
			foreach (MonoBehaviour b in Behaviours(objects.Skip(first)))
				b.Send("Awake");
		}

		public static void Frame(float step) {
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.NextFrame();
			List<Coroutine> waiting = coroutines.ToList();
			foreach (MonoBehaviour b in Behaviours(objects.Where(g => g.activeInHierarchy)))
				if (!b.started && !b.gameObject.destroyed) {
					b.started = true;
					b.Send("Start");
				}
			foreach (MonoBehaviour b in Behaviours(objects.Where(g => g.activeInHierarchy)))
				if (!b.gameObject.destroyed)
					b.Send("Update");
			foreach (Coroutine c in waiting)
				if (!c.owner.gameObject.destroyed && Time.time >= c.resumeAt && !c.Step())
					coroutines.Remove(c);
		}

		// A fresh start: no objects, time at zero, empty PlayerPrefs and input.
		public static void Reset() {
			objects.Clear();
			coroutines.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Input.Clear();
			Application.openedURL = null;
			Application.quitAsked = false;
		}
	}
}
