// Stand-in for the Unity engine: the UnityEngine types that the scripts use, kept as plain state,
// with a tiny frame loop (Time.RunFrame) in place of Unity's player. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static Object Instantiate(Object original)
		{
			// Only GameObjects can be copied in this stub, and the copy keeps the original's name;
			// Unity also accepts a Component, where this cast throws, and names the copy with a
			// (Clone) suffix.
			GameObject copy = ((GameObject)original).CopyTree();
			copy.activeSelf = false;
			copy.SetActive(((GameObject)original).activeSelf);
			return copy;
		}

		/// <summary>
		/// Takes effect at once and calls no OnDisable or OnDestroy, unlike Unity, which delays
		/// destruction to the end of the frame and calls them.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component component) {
				component.gameObject.components.Remove(component);
				component.destroyed = true;
				return;
			}
			GameObject go = (GameObject)obj;
			go.transform.parent?.children.Remove(go.transform);
			foreach (GameObject g in go.Subtree()) {
				g.destroyed = true;
				GameObject.all.Remove(g);
				foreach (Component c in g.components)
					c.destroyed = true;
			}
		}

		// There are no scene loads here, so nothing is ever unloaded.
		public static void DontDestroyOnLoad(Object target) { }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.all.Where(g => g.activeInHierarchy)
				.SelectMany(g => new Object[] { g }.Concat(g.components)).OfType<T>().ToArray();
		}
	}
#pragma warning restore CS0660, CS0661

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			// Every object here starts with a RectTransform, whereas Unity gives a new GameObject
			// a plain Transform.
			components.Add(new RectTransform { gameObject = this });
			all.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { Change(() => activeSelf = value); }

		// Runs a change of the hierarchy, then Awake / OnEnable / OnDisable on every object whose
		// active-in-hierarchy state it changed.
		internal void Change(Action change)
		{
			List<GameObject> tree = Subtree().ToList();
			List<bool> before = tree.Select(g => g.activeInHierarchy).ToList();
			change();
			for (int i = 0; i < tree.Count; i++) {
				bool now = tree[i].activeInHierarchy;
				if (now == before[i])
					continue;
				foreach (MonoBehaviour b in tree[i].components.OfType<MonoBehaviour>().ToList()) {
					if (now) b.Enable();
					else b.Call("OnDisable");
				}
			}
		}

		internal IEnumerable<GameObject> Subtree()
		{
			return new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Subtree()));
		}

		internal GameObject CopyTree()
		{
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.components.Clear();
			copy.components.AddRange(components.Select(c => c.Copy(copy)));
			foreach (Transform child in transform.children) {
				Transform t = child.gameObject.CopyTree().transform;
				t.parentTransform = copy.transform;
				copy.transform.children.Add(t);
			}
			return copy;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy)
				b.Enable();
			return c;
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= b.Call(methodName);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An undefined tag gives null in this stub, unlike Unity, which throws a
			// UnityException.
			return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		// Unity 4's shortcut to the AudioSource on the same object.
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		// The object itself and its children; inactive objects are skipped.
		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.Subtree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }

		internal virtual Component Copy(GameObject to)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = to;
			return c;
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		internal Transform parentTransform;
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		/// <summary>
		/// worldPositionStays is ignored and position never changes, unlike Unity, which by default
		/// adjusts the local transform to keep the world position.
		/// </summary>
		public void SetParent(Transform newParent, bool worldPositionStays = true)
		{
			gameObject.Change(() => {
				parentTransform?.children.Remove(this);
				parentTransform = newParent;
				newParent?.children.Add(this);
			});
		}

		// A direct child by name, inactive ones included.
		public Transform FindChild(string childName)
		{
			return children.FirstOrDefault(c => c.gameObject.name == childName);
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		internal override Component Copy(GameObject to)
		{
			Transform t = (Transform)base.Copy(to);
			t.children = new List<Transform>();
			t.parentTransform = null;
			return t;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 offsetMin;
		public Vector2 offsetMax;
		public Vector2 anchorMin;

		/// <summary>
		/// Size comes from the offsets alone; in Unity, rect also depends on the anchors and the
		/// parent's size, so the two agree only when both anchors sit at the same point.
		/// </summary>
		public Rect rect { get { return new Rect(offsetMax.x - offsetMin.x, offsetMax.y - offsetMin.y); } }
	}

	public class MonoBehaviour : Component
	{
		static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			invokes.Add((this, methodName, Time.time + time));
		}

		bool live { get { return !destroyed && gameObject.activeInHierarchy; } }

		internal void Enable()
		{
			if (!awoken) {
				awoken = true;
				Call("Awake");
			}
			if (live)
				Call("OnEnable");
		}

		// Calls the method of that name, of any visibility and with no arguments, if the script has it.
		internal bool Call(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			return m != null;
		}

		internal override Component Copy(GameObject to)
		{
			MonoBehaviour b = (MonoBehaviour)base.Copy(to);
			b.awoken = b.started = false;
			return b;
		}

		internal static void RunFrame()
		{
			List<MonoBehaviour> behaviours = FindObjectsOfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.live)) {
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.live))
				b.Call("Update");
			foreach (var due in invokes.Where(i => i.time <= Time.time).ToList()) {
				invokes.Remove(due);
				if (due.target.live)
					due.target.Call(due.method);
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.live))
				b.Call("OnGUI");
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;

		// Not Unity's: the host's frame. Start of behaviours not yet started, Update, the Invokes
		// that are due, then OnGUI.
		public static void RunFrame(float frameTime)
		{
			deltaTime = frameTime;
			time += frameTime;
			MonoBehaviour.RunFrame();
		}
	}

	public static class Resources
	{
		// Reads from the Resources folder beside the running assembly. As in Unity, the path leaves
		// out the extension. Images load as Sprites, other files as TextAssets.
		public static Object Load(string path)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(full);
			string file = Directory.Exists(folder)
				? Directory.GetFiles(folder, Path.GetFileName(full) + ".*").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full)) : null;
			if (file == null)
				return null;
			string assetName = Path.GetFileNameWithoutExtension(file);
			if (Path.GetExtension(file) == ".png")
				return new Sprite { name = assetName };
			return new TextAsset { name = assetName, text = File.ReadAllText(file) };
		}

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
	}

	public static class Debug
	{
		// Logs go to standard error; errors to standard output, so that they show among what the
		// screens print.
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Rect
	{
		public float width, height;
		public Rect(float width, float height) { this.width = width; this.height = height; }
	}

	public struct RaycastHit { }

	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class TextAsset : Object { public string text; }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class TextMesh : Component { }
	public class Animation : Component { }

	public class Animator : Component
	{
		public List<string> triggers = new List<string>();
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { return integers.TryGetValue(name, out int v) ? v : 0; }
	}

	public class AudioSource : Component
	{
		public List<AudioClip> playing = new List<AudioClip>();
		/// <summary>
		/// A clip stays in playing until Stop is called, unlike Unity, where a one-shot ends when
		/// its clip finishes.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { playing.Add(clip); }
		public void Stop() { playing.Clear(); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Image : Component { public Sprite sprite; public Color color = Color.white; }
	public class Slider : Component { public float value; }
	public class ScrollRect : Component { public RectTransform content; }

	public class Button : Component
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}
}
