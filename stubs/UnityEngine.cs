// Stand-in for the Unity engine (UnityEngine): only the members that the scripts and the example's player call,
// behaving as the engine does; nothing is drawn, and a sound or a log is a line on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// clones a GameObject with its children and components; references into the original point at the clone's own parts
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Unlike Unity, no Awake is sent to the clone here; the player's Wake sends Awake and
			// Start later.
			var map = new Dictionary<Object, Object> ();
			GameObject copy = Copy ((GameObject)original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			foreach (Component component in map.Values.OfType<Component> ().Where (c => !(c is Transform))) {
				for (Type type = component.GetType (); type != typeof (Component); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue (component);
						if (value is Object part && map.TryGetValue (part, out Object mapped)) {
							field.SetValue (component, mapped);
						} else if (value is Object[] parts) {
							var copied = (Object[])parts.Clone ();
							for (int i = 0; i < copied.Length; i++) {
								if (copied[i] != null && map.TryGetValue (copied[i], out mapped)) {
									copied[i] = mapped;
								}
							}
							field.SetValue (component, copied);
						}
					}
				}
			}
			return copy;
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> map) {
			var copy = new GameObject (source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.SetActive (source.activeSelf);
			foreach (Component component in source.components.Where (c => !(c is Transform))) {
				var clone = (Component)component.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
				map[component] = clone;
			}
			foreach (Transform child in source.transform.children) {
				Copy (child.gameObject, copy.transform, map);
			}
			return copy;
		}
	}

	public class GameObject : Object {
		// the objects of the loaded scene, in creation order
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			this.transform = this.AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeSelf => this.active;
		public bool activeInHierarchy => this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Unlike Unity, which calls OnEnable or OnDisable on a change, this only sets the flag.
		/// </summary>
		public void SetActive (bool value) => this.active = value;

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			this.components.Add (component);
			return component;
		}

		public T GetComponent<T> () => this.components.OfType<T> ().FirstOrDefault ();

		// over active objects, depth first in child order
		public T[] GetComponentsInChildren<T> () {
			if (!this.active) {
				return new T[0];
			}
			return this.components.OfType<T> ().Concat (this.transform.children.SelectMany (c => c.gameObject.GetComponentsInChildren<T> ())).ToArray ();
		}

		/// <summary>
		/// Only exact names match here; Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find (string name) => all.FirstOrDefault (g => g.name == name && g.activeInHierarchy);

		// calls the method, public or not, on each enabled MonoBehaviour of the object
		public void SendMessage (string methodName) {
			// Unlike Unity, an inactive object also receives the call, and a method that no
			// behaviour has raises no error.
			foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour> ().ToList ()) {
				if (behaviour.enabled) {
					behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (behaviour, null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => this.gameObject.transform;

		public T GetComponent<T> () => this.gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		internal Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			// Unlike Unity, rotation and scale play no part in the position.
			get => this.parentTransform == null ? this.localPosition : this.parentTransform.position + this.localPosition;
			set => this.localPosition = this.parentTransform == null ? value : value - this.parentTransform.position;
		}

		// keeps the world position, as Unity does
		public Transform parent {
			get => this.parentTransform;
			set {
				Vector3 kept = this.position;
				this.parentTransform?.children.Remove (this);
				this.parentTransform = value;
				value?.children.Add (this);
				this.position = kept;
			}
		}

		public Transform GetChild (int index) => this.children[index];
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Renderer : Component {
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
	}

	public class CircleCollider2D : Collider2D {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			this.isPlaying = true;
			Console.WriteLine ("sound: " + this.gameObject.name + (AudioListener.volume > 0 ? "" : " (muted)"));
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Sprite : Object {
	}

	public class TextAsset : Object {
		public string text;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion ();
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) => new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	// kept in memory; read at first use from PlayerPrefs.txt in the working folder, a key=value a line, written there by Save
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string> ();
					if (File.Exists (FileName)) {
						foreach (string line in File.ReadAllLines (FileName).Where (l => l.Contains ('='))) {
							prefs[line.Substring (0, line.IndexOf ('='))] = line.Substring (line.IndexOf ('=') + 1);
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt (string key, int defaultValue = 0) => Prefs.TryGetValue (key, out string value) && int.TryParse (value, out int number) ? number : defaultValue;
		public static void SetInt (string key, int value) => Prefs[key] = value.ToString ();
		public static string GetString (string key) => Prefs.TryGetValue (key, out string value) ? value : "";
		public static void SetString (string key, string value) => Prefs[key] = value;
		public static void DeleteAll () => Prefs.Clear ();
		/// <summary>
		/// Unity also saves on quit; here only an explicit Save writes the file.
		/// </summary>
		public static void Save () => File.WriteAllLines (FileName, Prefs.Select (p => p.Key + "=" + p.Value));
	}

	public static class Application {
		public static string loadedLevelName = "";

		// the player loads that scene after the frame
		public static void LoadLevel (string name) => loadedLevelName = name;
	}

	// reads Resources/ beside the program: a TextAsset from path.json or path.txt, a Sprite where path.png is; null where absent
	public static class Resources {
		public static T Load<T> (string path) where T : Object {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			Object asset = null;
			if (typeof (T) == typeof (TextAsset)) {
				string text = new[] { ".json", ".txt" }.Select (e => file + e).Where (File.Exists).Select (File.ReadAllText).FirstOrDefault ();
				asset = text == null ? null : new TextAsset { text = text };
			} else if (typeof (T) == typeof (Sprite) && File.Exists (file + ".png")) {
				asset = new Sprite ();
			}
			if (asset != null) {
				asset.name = Path.GetFileName (path);
			}
			return asset as T;
		}
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogError (object message) => Console.WriteLine ("error: " + message);
	}
}
