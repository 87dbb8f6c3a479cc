// Stand-in for the Unity 4 player loop: the few calls a host needs to load scenes, run frames and
// hand in input and contacts, and what the engine recorded for the host to show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class EngineHost {

		internal class Pending {
			public readonly MonoBehaviour behaviour;
			public readonly string method;
			public readonly double due;
			public readonly int frame;

			public Pending(MonoBehaviour behaviour, string method, double due) {
				this.behaviour = behaviour;
				this.method = method;
				this.due = due;
				frame = EngineHost.frame;
			}
		}

		public class Drawing {
			public Rect position;
			public Texture2D texture;
			public float rotation;
		}

		// Builds the objects of scene n, as the scene file does in Unity.
		public static Action<int> SceneBuilder;
		public static readonly Dictionary<string, int> Prefs = new Dictionary<string, int>();
		public static readonly List<Drawing> Drawn = new List<Drawing>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool QuitCalled;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static int pendingLevel = -1;
		internal static int quality;
		internal static bool mouseHeld;
		internal static double clock;
		static int frame;
		static bool building;
		static readonly List<Touch> touchQueue = new List<Touch>();
		static readonly List<KeyCode> keyQueue = new List<KeyCode>();
		static Vector2? mouseQueue;

		public static void Touch(Touch touch) {
			touchQueue.Add(touch);
		}

		public static void KeyDown(KeyCode key) {
			keyQueue.Add(key);
		}

		// The mouse held at a GUI point (y down) in the next frame.
		public static void Mouse(Vector2 position) {
			mouseQueue = position;
		}

		public static void Collide(GameObject self, GameObject other) {
			Send(self, "OnCollisionEnter", new Collision { gameObject = other });
		}

		public static void Trigger(GameObject zone, GameObject other) {
			Send(zone, "OnTriggerEnter", other.GetComponent<Collider>());
		}

		public static void Frame(float step) {
			frame++;
			// Touches handed in count for this one frame only and are gone from Input.touches at
			// its end; Unity instead keeps reporting a held finger every frame, as Moved or
			// Stationary, until it ends.
			Input.touches = touchQueue.ToArray();
			Input.keysDown.AddRange(keyQueue);
			mouseHeld = mouseQueue.HasValue;
			Event.current.mousePosition = mouseQueue.GetValueOrDefault();
			touchQueue.Clear();
			keyQueue.Clear();
			mouseQueue = null;
			Time.deltaTime = step * Time.timeScale;
			clock += Time.deltaTime;

			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.started && Runs(b)) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Runs(b))
					Call(b, "Update");
			// FixedUpdate runs exactly once per frame, after Update, and not at all while
			// timeScale is 0; Unity runs it before Update on its own fixed timestep, zero or more
			// times a frame.
			if (Time.timeScale != 0)
				foreach (MonoBehaviour b in Behaviours())
					if (b.started && Runs(b))
						Call(b, "FixedUpdate");
			foreach (Pending p in invokes.ToArray()) {
				if (p.frame < frame && p.due <= clock && Runs(p.behaviour)) {
					invokes.Remove(p);
					Call(p.behaviour, p.method);
				}
			}
			Drawn.Clear();
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started && Runs(b)) {
					GUI.matrix = Matrix4x4.identity;
					Call(b, "OnGUI");
				}
			}

			Flush();
			if (pendingLevel >= 0) {
				Load(pendingLevel);
				Flush();
			}
			Input.touches = new Touch[0];
			Input.keysDown.Clear();
			mouseHeld = false;
		}

		// Everything back to a fresh start: all objects gone, no prefs, no records.
		public static void Reset() {
			foreach (GameObject go in objects.ToArray())
				Remove(go);
			destroyQueue.Clear();
			invokes.Clear();
			Prefs.Clear();
			Drawn.Clear();
			OpenedUrls.Clear();
			touchQueue.Clear();
			keyQueue.Clear();
			mouseQueue = null;
			QuitCalled = false;
			pendingLevel = -1;
			quality = 0;
			clock = 0;
			Time.timeScale = 1;
		}

		internal static void Wake(GameObject go) {
			if (building)
				return;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken && go.activeInHierarchy) {
					b.awoken = true;
					Call(b, "Awake");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeInHierarchy)
					Wake(child.gameObject);
		}

		static void Load(int level) {
			pendingLevel = -1;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept)
					Remove(go);
			Application.loadedLevel = level;
			int first = objects.Count;
			building = true;
			SceneBuilder(level);
			building = false;
			// The scene's Awakes all run before any of its Starts.
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
				if (go.transform.parent == null && go.activeInHierarchy)
					Wake(go);
			foreach (MonoBehaviour b in Behaviours())
				if (Runs(b))
					Call(b, "OnLevelWasLoaded", level);
		}

		static void Flush() {
			foreach (Object o in destroyQueue.ToArray()) {
				Component component = o as Component;
				if (o is GameObject)
					Remove((GameObject)o);
				else if (component != null) {
					component.destroyed = true;
					component.gameObject.components.Remove(component);
				}
			}
			destroyQueue.Clear();
			invokes.RemoveAll(p => p.behaviour == null);
		}

		static void Remove(GameObject go) {
			go.destroyed = true;
			go.components.ForEach(c => c.destroyed = true);
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
				Remove(child.gameObject);
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
		}

		// A behaviour runs while it is enabled and its object and all its parents are active.
		static bool Runs(MonoBehaviour b) {
			return b != null && b.awoken && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Send(GameObject target, string message, object argument) {
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				if (Runs(b))
					Call(b, message, argument);
		}

		// Messages are found by name, private ones too; an exception is logged and the frame goes on.
		static void Call(MonoBehaviour b, string message, params object[] arguments) {
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke(b, method.GetParameters().Length == 0 ? null : arguments);
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				Console.WriteLine(b.GetType().Name + "." + message + " ()");
			}
		}
	}
}
