// Stand-in for the Unity engine (not rebuilt): a plain scene list and a clock that the host moves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static Object Instantiate(Object original, Vector2 position, Quaternion rotation) {
			// Unlike Unity, which clones the original's components and children, this stub gives a
			// bare object with only the name and pose.
			return new GameObject(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };
		}
		/// <summary>
		/// Removes the object at once, while Unity defers destruction until the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(Object obj) { GameObject.scene.Remove(obj as GameObject); }
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public List<MonoBehaviour> components = new List<MonoBehaviour>();
		public Transform transform = new Transform();
		public bool activeSelf = true;
		public GameObject(string name) { this.name = name; scene.Add(this); }
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public void SetActive(bool value) { activeSelf = value; }
		public static GameObject Find(string name) { return scene.Find(go => go.activeSelf && go.name == name); }
		public void SendMessage(string method) {
			// A method that no component has is skipped silently here, while Unity's default
			// SendMessage logs an error when there is no receiver.
			foreach (var component in components.ToArray()) component.Call(method);
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		internal void Call(string method) {
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
		public void InvokeRepeating(string method, float delay, float rate) {
			Time.Schedule(this, delay, () => { Call(method); return rate; });
		}
		public void StartCoroutine(IEnumerator routine) {
			Func<float> step = () => routine.MoveNext() ? (routine.Current as WaitForSeconds)?.seconds ?? 0 : -1;
			Time.Schedule(this, step(), step);
		}
	}

	public class Transform {
		public Vector2 position;
		public Quaternion rotation;
		public Transform parent;
	}
	public record struct Vector2(float x, float y);
	public record struct Quaternion(float x, float y, float z) {
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion(x, y, z); }
	}
	public record WaitForSeconds(float seconds);

	public static class Time {
		public static float timeScale = 1, time;
		static List<(MonoBehaviour owner, float due, Func<float> fire)> timers = new();
		internal static void Schedule(MonoBehaviour owner, float delay, Func<float> fire) {
			if (delay >= 0) timers.Add((owner, time + delay, fire));
		}
		// The host's frame: Start where not yet run, Update, then every invoke and coroutine step due within the scaled seconds.
		public static void Pass(float seconds) {
			foreach (var component in Active()) if (!component.started) { component.started = true; component.Call("Start"); }
			foreach (var component in Active()) component.Call("Update");
			float end = time + seconds * timeScale;
			while (true) {
				timers.RemoveAll(t => !GameObject.scene.Contains(t.owner.gameObject));
				var due = timers.Where(t => t.due <= end).OrderBy(t => t.due).ToList();
				if (due.Count == 0) break;
				timers.Remove(due[0]);
				time = due[0].due;
				Schedule(due[0].owner, due[0].fire(), due[0].fire);
			}
			time = end;
		}
		static MonoBehaviour[] Active() { return GameObject.scene.Where(go => go.activeSelf).SelectMany(go => go.components).ToArray(); }
	}

	public static class Random {
		static System.Random rng = new System.Random();
		public static int Range(int min, int max) { return rng.Next(min, max); }
		public static float Range(float a, float b) { return a + (float)rng.NextDouble() * (b - a); }
	}

	public static class Resources {
		/// <summary>
		/// Never null here: any path gives a new object, while Unity returns null when no asset
		/// exists at that path.
		/// </summary>
		public static Object Load(string path) { return new Object { name = path }; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application {
		public static string loadedLevelName;
		public static event Action quitting;
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void Quit() { quitting?.Invoke(); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class AudioListener {
		public static bool pause;
	}
}
