// Stand-in for the Unity engine (UnityEngine), which can't be had here: not the engine, only the
// members that src/ calls, run as Unity runs them, and Engine: the frame, the level loader and the
// input that the Play host (examples/Play) and the tests drive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		public static Action<string> loader;
		public static bool quit;
		internal static string levelToLoad;
		internal static List<GameObject> destroyed = new List<GameObject>();

		public static void Load(string level) {
			scene.Clear();
			Application.loadedLevelName = level;
			Console.WriteLine("LoadLevel " + level);
			if (loader != null) loader(level);
		}

		/// <summary>The components of type T on the active scene objects.</summary>
		internal static List<T> Live<T>() {
			return scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();
		}

		public static void Frame() {
			List<MonoBehaviour> behaviours = Live<MonoBehaviour>();
			foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && !b.started)) {
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && b.gameObject.activeSelf)) b.Call("Update");
			List<Collider2D> colliders = Live<Collider2D>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Vector3 d = colliders[i].transform.position - colliders[j].transform.position;
					// Any two colliders on active objects whose positions differ by less than one
					// unit on both x and y get OnTriggerStay2D every frame, whatever their shape;
					// Unity tests the colliders' actual shapes.
					if (Math.Abs(d.x) < 1 && Math.Abs(d.y) < 1) {
						colliders[i].gameObject.Message("OnTriggerStay2D", colliders[j]);
						colliders[j].gameObject.Message("OnTriggerStay2D", colliders[i]);
					}
				}
			}
			GUI.drawn.Clear();
			GUI.texts = 0;
			foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && b.gameObject.activeSelf)) b.Call("OnGUI");
			scene.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			Input.mouseDown = false;
			Input.scroll = 0;
			GUI.clicks.Clear();
			GUI.typed.Clear();
			string level = levelToLoad;
			levelToLoad = null;
			if (level != null) Load(level);
		}
	}

	public class Object {
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component component = original as Component;
			GameObject from = component != null ? component.gameObject : (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.SetActive(from.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Only this object's components are copied, each by MemberwiseClone, so their
			// references still point at the originals; Unity also copies child objects and
			// redirects references inside the copied hierarchy.
			foreach (Component c in from.components) copy.components.Add(c.Clone(copy));
			if (component is Transform) return copy.transform;
			return component != null ? copy.components[from.components.IndexOf(component)] : copy;
		}

		public static Object[] FindObjectsOfType(Type type) {
			return Engine.Live<Component>().Where(type.IsInstanceOfType).ToArray();
		}

		public static void Destroy(Object obj) {
			// A component passed here adds null, so nothing is removed; Unity would remove that
			// component.
			Engine.destroyed.Add(obj as GameObject);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		public readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) : this(name, true) { }

		GameObject(string name, bool inScene) {
			this.name = name;
			transform.gameObject = this;
			if (inScene) Engine.scene.Add(this);
		}

		/// <summary>An object kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public static GameObject Find(string name) { return Engine.scene.FirstOrDefault(g => g.active && g.name == name); }

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public void SendMessage(string methodName, object value = null) {
			if (!Message(methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Message(string methodName, object value) {
			bool received = false;
			foreach (Component c in components.ToArray()) received |= c.Call(methodName, value);
			return received;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Clone(GameObject to) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = to;
			if (c is MonoBehaviour) ((MonoBehaviour)c).started = false;
			return c;
		}

		// Calls a method, public or private, as the engine does; like Unity, logs what it throws.
		internal bool Call(string methodName, object value = null) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			try {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
			return true;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		Vector3 localPosition;
		Transform parentTransform;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			// The parent's position is only added, not rotated or scaled; Unity applies the
			// parent's rotation and scale as well.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set { Vector3 p = position; parentTransform = value; position = p; }
		}

		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;

		// Orthographic, looking along +z: the screen's height spans 2 x orthographicSize units.
		public Ray ScreenPointToRay(Vector3 position) {
			// Always treated as orthographic, while Unity follows the camera's projection setting.
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 offset = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}
	}

	public class Collider2D : Behaviour { }
	public class Texture2D : Object { }
	public class GUISkin : Object { }

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct Vector2 {
		public float x, y;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return FormattableString.Invariant($"({x}, {y}, {z})"); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
		public override string ToString() { return FormattableString.Invariant($"({x}, {y}, {z}, {w})"); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Application {
		public static string dataPath = "";
		public static string loadedLevelName = "";
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }
		public static void Quit() { Console.WriteLine("Quit"); Engine.quit = true; }
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
		static bool full;
		public static bool fullScreen { get { return full; } set { full = value; Console.WriteLine("fullScreen " + value); } }
	}

	/// <summary>
	/// deltaTime is fixed, whereas Unity measures each frame; here three frames always make 0.06 s.
	/// </summary>
	public static class Time {
		/// <summary>Every frame is 1/50 of a second.</summary>
		public static float deltaTime { get { return 0.02f; } }
	}

	/// <summary>Set by the host for the frames it runs; a click and a scroll last one frame.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool mouseDown;
		public static float scroll;
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? scroll : 0; }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	/// <summary>drawn lists the controls of the last frame; clicks (control texts) and typed (text
	/// controls by their order in the frame) are the host's input for the next frame.</summary>
	public static class GUI {
		public static GUISkin skin;
		public static List<string> drawn = new List<string>();
		public static HashSet<string> clicks = new HashSet<string>();
		public static Dictionary<int, string> typed = new Dictionary<int, string>();
		internal static int texts;
	}

	public class GUILayoutOption { }

	public static class GUILayout {
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
		public static void BeginArea(Rect screenRect) { GUI.drawn.Add("Area"); }
		public static void EndArea() { }
		public static void BeginHorizontal() { GUI.drawn.Add("Horizontal"); }
		public static void EndHorizontal() { }
		/// <summary>
		/// Returns the given scroll position unchanged, whereas Unity returns it moved by the
		/// user's scrolling.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { GUI.drawn.Add("ScrollView"); return scrollPosition; }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool horizontal, bool vertical, params GUILayoutOption[] options) { return BeginScrollView(scrollPosition); }
		public static void EndScrollView() { }
		public static void Space(float pixels) { GUI.drawn.Add("Space"); }
		public static void Box(string text) { GUI.drawn.Add("Box " + text); }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.drawn.Add("Label " + text); }

		public static bool Button(string text, params GUILayoutOption[] options) {
			GUI.drawn.Add("Button " + text);
			return GUI.clicks.Contains(text);
		}

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) {
			GUI.drawn.Add("Toggle " + text + " " + value);
			return GUI.clicks.Contains(text) ? !value : value;
		}

		public static int Toolbar(int selected, Texture2D[] images, params GUILayoutOption[] options) {
			GUI.drawn.Add("Toolbar " + string.Join(",", images.Select(t => t.name)) + " " + selected);
			int clicked = Array.FindIndex(images, t => GUI.clicks.Contains(t.name));
			return clicked < 0 ? selected : clicked;
		}

		public static string TextField(string text, int maxLength, params GUILayoutOption[] options) { return Text("TextField", text, maxLength); }
		public static string TextArea(string text, int maxLength, params GUILayoutOption[] options) { return Text("TextArea", text, maxLength); }

		static string Text(string kind, string text, int maxLength) {
			string typed;
			if (GUI.typed.TryGetValue(GUI.texts, out typed)) text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
			GUI.drawn.Add(kind + " " + GUI.texts++ + " " + text);
			return text;
		}
	}
}
