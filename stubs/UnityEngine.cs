// Stand-in for the Unity engine, which is not to be had here: only the members that the game calls,
// over a small scene of GameObjects that the host program drives through Host. Nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>
		/// Destroys at once, whereas Unity only marks the object and removes it at the end of the
		/// frame.
		/// </summary>
		public static void Destroy(Object obj) => DestroyImmediate(obj);

		public static void DestroyImmediate(Object obj) {
			if (obj is Component component) {
				component.gameObject.components.Remove(component);
				Host.Call(component, "OnDestroy");
				return;
			}
			GameObject gameObject = (GameObject)obj;
			gameObject.transform.parent = null;
			Host.Remove(gameObject);
		}

		/// <summary>
		/// Does nothing here; in Unity it keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static T FindObjectOfType<T>() where T : Object =>
			Host.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();

		/// A field of a cloned component that points inside the original points at its copy in the clone.
		public static GameObject Instantiate(GameObject original) {
			var copies = new Dictionary<Object, Object>();
			GameObject clone = Copy(original, copies);
			foreach (Component component in copies.Values.OfType<Component>()) {
				for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue(component);
						if (value is Object target && copies.TryGetValue(target, out Object copy)) {
							field.SetValue(component, copy);
						} else if (value is Object[] array) {
							var items = (Object[])array.Clone();
							for (int i = 0; i < items.Length; i++) {
								if (items[i] != null && copies.TryGetValue(items[i], out copy)) items[i] = copy;
							}
							field.SetValue(component, items);
						}
					}
				}
			}
			foreach (Component component in copies.Values.OfType<Component>()) Host.Wake(component);
			return clone;
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> copies) {
			var clone = new GameObject(original.name) { tag = original.tag, active = original.active };
			copies[original] = clone;
			copies[original.transform] = clone.transform;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localScale = original.transform.localScale;
			clone.transform.localEulerAngles = original.transform.localEulerAngles;
			foreach (Component component in original.components.Where(c => c is not Transform)) {
				// MemberwiseClone copies every field, private and non-serialized ones too, while
				// Unity's Instantiate carries over serialized fields only.
				var copy = (Component)component.MemberwiseClone();
				clone.components.Add(copy);
				copies[component] = copy;
			}
			foreach (Transform child in original.transform) Copy(child.gameObject, copies).transform.parent = clone.transform;
			return clone;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		/// <summary>
		/// Any string is accepted as a tag here, whereas Unity throws when a tag is not defined in
		/// the project.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.scene.Add(this);
		}

		/// <summary>
		/// Only sets the flag. Unlike Unity, activating an object whose scripts never woke does not
		/// run their Awake.
		/// </summary>
		public void SetActive(bool value) => active = value;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component {
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			Host.Wake(component);
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Host.scene.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

		/// <summary>
		/// A method name that no component has is skipped silently here, whereas Unity by default
		/// logs an error for a message with no receiver.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) Host.Call(behaviour, methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) => Host.invokes.Add((Host.clock + time, this, methodName));
	}

	public class Transform : Component, IEnumerable {
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Transform parent {
			get => parentTransform;
			// Keeps local position, scale and rotation as they are, whereas Unity's parent setter
			// keeps the world position and adjusts the local values.
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform GetChild(int index) => children[index];
		public int childCount => children.Count;
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public record struct Color(float r, float g, float b, float a = 1) {
		public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	/// <summary>
	/// Load names a texture by its whole path, such as "Girls/Girl-2", whereas Unity names a loaded
	/// asset after its file alone.
	/// </summary>
	public static class Resources {
		/// Loads Resources/<path>.png from beside the program, as a texture named by its path.
		public static T Load<T>(string path) where T : Object =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } as T : null;

		public static void UnloadUnusedAssets() { }
	}

	/// Held in memory; Save writes them to a file beside the program, read back at first use.
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static void SetString(string key, string value) => Prefs[key] = value;
		public static string GetString(string key, string defaultValue = "") => Prefs.TryGetValue(key, out string value) ? value : defaultValue;
		public static void SetInt(string key, int value) => Prefs[key] = value.ToString();
		public static int GetInt(string key, int defaultValue = 0) => int.TryParse(GetString(key), out int value) ? value : defaultValue;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static void Save() => File.WriteAllLines(file, Prefs.Select(pair => pair.Key + "\t" + pair.Value));
		public static void DeleteAll() => Prefs.Clear();
	}

	public static class Time {
		/// <summary>
		/// Host.Frame and Invoke here do not use it, while Unity's Invoke runs on scaled time.
		/// </summary>
		public static float timeScale = 1;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Camera : Behaviour {
		public static Camera main { get; } = new Camera();
		public float orthographicSize;
	}

	/// Stands in for the phone's browser, store and mail apps.
	public static class Application {
		public static void OpenURL(string url) => Console.WriteLine("Open URL " + url);
	}

	public class WWW {
		public static string EscapeURL(string text) => System.Net.WebUtility.UrlEncode(text);
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
			Console.WriteLine(name + " sound starts");
		}

		public void Stop() {
			isPlaying = false;
			Console.WriteLine(name + " sound stops");
		}
	}

	public class ParticleSystem : Component {
		public void Play() => Console.WriteLine(name + " particles play");
	}

	/// No part of Unity's API: what the host program calls in the engine's place.
	public static class Host {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Component> starts = new List<Component>();
		internal static readonly List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		internal static float clock;

		/// Runs one frame: pending Starts, then the Invokes that fall due as the clock moves on by the given seconds.
		public static void Frame(float seconds) {
			while (starts.Count > 0) {
				Component component = starts[0];
				starts.RemoveAt(0);
				if (scene.Contains(component.gameObject)) Call(component, "Start");
			}
			clock += seconds;
			foreach (var invoke in invokes.Where(i => i.due <= clock).OrderBy(i => i.due).ToList()) {
				invokes.Remove(invoke);
				if (scene.Contains(invoke.target.gameObject)) Call(invoke.target, invoke.method);
			}
		}

		/// Empties the scene and its pending calls, without OnDestroy, for a fresh start.
		public static void Clear() {
			scene.Clear();
			starts.Clear();
			invokes.Clear();
		}

		internal static void Wake(Component component) {
			if (component is MonoBehaviour && component.gameObject.activeInHierarchy) {
				Call(component, "Awake");
				starts.Add(component);
			}
		}

		internal static void Remove(GameObject gameObject) {
			scene.Remove(gameObject);
			foreach (Transform child in gameObject.transform) Remove(child.gameObject);
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>()) Call(behaviour, "OnDestroy");
		}

		internal static void Call(Component component, string method) =>
			component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
