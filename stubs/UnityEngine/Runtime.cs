// Stand-in for Unity 4's runtime classes (application, prefs, input, time, GUI) and the plain
// components src/ reads, with only the members it uses.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) {
			EngineHost.pendingLevel = index;
		}

		public static void OpenURL(string url) {
			EngineHost.OpenedUrls.Add(url);
		}

		public static void Quit() {
			EngineHost.QuitCalled = true;
		}
	}

	public static class PlayerPrefs {
		public static int GetInt(string key) {
			int value;
			return EngineHost.Prefs.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			EngineHost.Prefs[key] = value;
		}

		public static bool HasKey(string key) {
			return EngineHost.Prefs.ContainsKey(key);
		}
	}

	public static class QualitySettings {
		/// <summary>
		/// The second argument is ignored and the index is stored as given; Unity uses
		/// applyExpensiveChanges to decide whether costly settings such as anti-aliasing change at
		/// once.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) {
			EngineHost.quality = index;
		}

		public static int GetQualityLevel() {
			return EngineHost.quality;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			// Writes to standard output, so a caller can capture it by swapping Console.Out; Unity
			// writes to its own console and log file instead.
			Console.WriteLine(message);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	// The host sets the screen size.
	public static class Screen {
		public static int width;
		public static int height;
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches { get; internal set; } = new Touch[0];
		internal static readonly List<KeyCode> keysDown = new List<KeyCode>();

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public class Event {
		public static Event current = new Event();
		public Vector2 mousePosition;
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void DrawTexture(Rect position, Texture2D image) {
			EngineHost.Drawn.Add(new EngineHost.Drawing { position = position, texture = image, rotation = matrix.rotation });
		}

		// True while the mouse is held inside the rect.
		public static bool RepeatButton(Rect position, string text) {
			return EngineHost.mouseHeld && position.Contains(Event.current.mousePosition);
		}
	}

	public static class GUIUtility {
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
			float radians = (float)(angle * Math.PI / 180);
			float cos = (float)Math.Cos(radians);
			float sin = (float)Math.Sin(radians);
			Matrix4x4 rotation = new Matrix4x4 {
				m00 = cos, m01 = -sin, m03 = pivotPoint.x - cos * pivotPoint.x + sin * pivotPoint.y,
				m10 = sin, m11 = cos, m13 = pivotPoint.y - sin * pivotPoint.x - cos * pivotPoint.y
			};
			GUI.matrix = rotation * GUI.matrix;
		}
	}

	public enum TextAnchor { UpperCenter = 1 }

	public class RequireComponent : Attribute {
		/// <summary>
		/// The required type is dropped; in Unity this attribute makes adding the component also
		/// add the required one if it is missing.
		/// </summary>
		public RequireComponent(Type requiredComponent) {
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	public class Material : Object {
		public Color color = new Color(1, 1, 1);
	}

	public class GUIText : Behaviour {
		public Material material = new Material();
	}

	public class AudioSource : Behaviour {
		public bool mute;
		public float volume = 1;
	}

	public class Mesh : Object {
		public int vertexCount;
		public int[] triangles = new int[0];
	}

	public class MeshFilter : Component {
		public Mesh sharedMesh;
	}

	public class SkinnedMeshRenderer : Component {
		public Mesh sharedMesh;
	}

	// Blank by default.
	public class Texture2D : Object {
		public readonly int width;
		public readonly int height;
		readonly Color[] pixels;

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		// Coordinates outside the texture repeat it, Unity's default wrap mode.
		public Color GetPixel(int x, int y) {
			return pixels[Wrap(y, height) * width + Wrap(x, width)];
		}

		public void SetPixel(int x, int y, Color color) {
			pixels[Wrap(y, height) * width + Wrap(x, width)] = color;
		}

		static int Wrap(int value, int size) {
			return (value % size + size) % size;
		}
	}

	// Art is not here: a sprite is a named blank placeholder.
	public class Sprite : Object {
	}
}
