// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI): only the members that the game's
// scripts and the start call, enough for them to run on plain .NET. Engine plays the engine's own
// part: the scene's objects, the keys of a frame and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public enum KeyCode { Escape }

	public class Object {
		public string name;

		public static GameObject Instantiate(GameObject original) {
			GameObject copy = (GameObject)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			copy.components = original.components.Select(c => c.Copy(copy)).ToList();
			copy.transform = copy.GetComponent<Transform>();
			Engine.objects.Add(copy);
			return copy;
		}
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = Instantiate(original);
			copy.transform.position = position;
			copy.transform.localEulerAngles = rotation.eulerAngles;
			return copy;
		}
		public static void Destroy(Object obj) {
			Engine.objects.Remove(obj as GameObject);
			(obj as Component)?.gameObject.components.Remove((Component)obj);
		}
	}

	/// <summary>
	/// A new GameObject is put into the scene, as in Unity.
	/// </summary>
	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public void SetActive(bool value) { activeSelf = value; }
		public bool CompareTag(string value) { return tag == value; }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		/// <summary>
		/// Calls the method on each script of this object, the overload that takes the value's type.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				script.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		internal virtual Component Copy(GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component {
		public Vector3 position, localEulerAngles;
		public void Rotate(Vector3 eulers) { localEulerAngles = localEulerAngles + eulers; }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		List<KeyValuePair<IEnumerator, float>> routines = new List<KeyValuePair<IEnumerator, float>>();

		public static void print(object message) { Debug.Log(message); }

		/// <summary>
		/// Runs the routine to its first yield; a WaitForSeconds resumes it once that much scaled
		/// time has passed, anything else in the next frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add(new KeyValuePair<IEnumerator, float>(routine, Engine.time + (wait == null ? Time.deltaTime : wait.seconds)));
			}
		}
		internal void Resume() {
			foreach (var routine in routines.Where(r => r.Value <= Engine.time).ToList()) {
				routines.Remove(routine);
				StartCoroutine(routine.Key);
			}
		}
		internal void Call(string methodName, object value = null) {
			foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				ParameterInfo[] parameters = method.GetParameters();
				if (method.Name != methodName || parameters.Length != (value == null ? 0 : 1)) continue;
				if (value != null && !parameters[0].ParameterType.IsInstanceOfType(value)) continue;
				try { method.Invoke(this, value == null ? null : new[] { value }); }
				catch (TargetInvocationException e) { Debug.Log(GetType().Name + "." + methodName + ": " + e.InnerException); }
				return;
			}
		}
		internal override Component Copy(GameObject owner) {
			MonoBehaviour copy = (MonoBehaviour)base.Copy(owner);
			copy.awoken = copy.started = false;
			copy.routines = new List<KeyValuePair<IEnumerator, float>>();
			return copy;
		}
	}

	public class Collider : Component { }

	public class Animator : Component {
		public string trigger;
		public void SetTrigger(string name) { trigger = name; }
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class ParticleSystem : Component {
		public bool enableEmission = true;
	}

	public class Texture { }

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float deltaTime, timeScale = 1;
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Engine.up.Contains(key); }
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	/// <summary>
	/// Records the scene asked for and the quit; the start acts on them after the frame.
	/// </summary>
	public static class Application {
		public static void LoadLevel(int index) { Engine.levelRequested = index; }
		public static void LoadLevel(string name) { Engine.levelRequested = name; }
		public static void Quit() { Engine.quitRequested = true; }
		public static void OpenURL(string url) { Debug.Log("open " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	/// <summary>
	/// Makes the stand-in class of that Java name from stubs/ and calls its methods by name.
	/// </summary>
	public class AndroidJavaObject {
		object java;
		public AndroidJavaObject(string className, params object[] args) {
			java = Activator.CreateInstance(typeof(AndroidJavaObject).Assembly.GetType(className, true), args);
		}
		public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)java.GetType().GetMethod(methodName).Invoke(java, args); }
	}

	/// <summary>
	/// How Java calls back into C#: Invoke calls the proxy's C# method of that name.
	/// </summary>
	public class AndroidJavaProxy {
		public string javaInterface;
		public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }
		public void Invoke(string methodName, params object[] args) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
		}
	}

	/// <summary>
	/// The engine's part: the scene's objects, the keys of this frame and the last one's, and the
	/// frame loop.
	/// </summary>
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		public static object levelRequested;
		public static bool quitRequested;
		public static float time;

		/// <summary>
		/// One frame: Awake, Start, Update, due coroutines and LateUpdate of each active object's
		/// scripts; a key down in this frame is up in the next.
		/// </summary>
		public static void Frame(float delta) {
			Time.deltaTime = delta * Time.timeScale;
			time += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour s in scripts.Where(s => !s.awoken && s.gameObject.activeSelf)) { s.awoken = true; s.Call("Awake"); }
			foreach (MonoBehaviour s in scripts.Where(s => !s.started && s.gameObject.activeSelf)) { s.started = true; s.Call("Start"); }
			foreach (MonoBehaviour s in scripts.Where(s => s.gameObject.activeSelf)) s.Call("Update");
			foreach (MonoBehaviour s in scripts.Where(s => s.gameObject.activeSelf)) s.Resume();
			foreach (MonoBehaviour s in scripts.Where(s => s.gameObject.activeSelf)) s.Call("LateUpdate");
			up = down;
			down = new HashSet<KeyCode>();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public float fillAmount;
	}
}
