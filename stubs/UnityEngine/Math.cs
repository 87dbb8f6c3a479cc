// Stand-in for Unity 4's plain data and math types, with only the members src/ uses.
namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) {
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator -(Vector2 a, Vector2 b) {
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		// The unsigned angle in degrees, 0 to 180.
		public static float Angle(Vector2 from, Vector2 to) {
			float lengths = from.magnitude * to.magnitude;
			if (lengths == 0)
				return 0;
			float cos = (from.x * to.x + from.y * to.y) / lengths;
			return (float)(System.Math.Acos(System.Math.Clamp(cos, -1f, 1f)) * 180 / System.Math.PI);
		}

		public static float Distance(Vector2 a, Vector2 b) {
			return (a - b).magnitude;
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Dot(Vector3 a, Vector3 b) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }

		public bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	// The GUI's 2D part of the matrix: rotation and translation in the plane.
	public struct Matrix4x4 {
		public float m00, m01, m03, m10, m11, m13;

		public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1 }; } }

		internal float rotation { get { return (float)(System.Math.Atan2(m10, m00) * 180 / System.Math.PI); } }

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) {
			return new Matrix4x4 {
				m00 = a.m00 * b.m00 + a.m01 * b.m10, m01 = a.m00 * b.m01 + a.m01 * b.m11, m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03,
				m10 = a.m10 * b.m00 + a.m11 * b.m10, m11 = a.m10 * b.m01 + a.m11 * b.m11, m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13
			};
		}
	}

	public static class Mathf {
		public static float Abs(float f) {
			return System.Math.Abs(f);
		}

		public static bool Approximately(float a, float b) {
			return Abs(b - a) < System.Math.Max(1E-06f * System.Math.Max(Abs(a), Abs(b)), float.Epsilon * 8);
		}
	}

	public static class Random {
		/// <summary>
		/// Uses System.Random, so a given seed yields a different sequence from Unity's own
		/// generator.
		/// </summary>
		static System.Random generator = new System.Random();

		/// <summary>
		/// Only a setter here; Unity's seed can also be read.
		/// </summary>
		public static int seed { set { generator = new System.Random(value); } }

		// The int overload excludes max.
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}
}
