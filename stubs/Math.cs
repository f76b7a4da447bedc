// Plain stand-in for the Unity engine (not Unity): the math types the game's scripts use.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude == 0 ? zero : this / magnitude;

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Lerp(0, 1, t);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static Vector3 operator /(Vector3 a, float f) => new Vector3(a.x / f, a.y / f, a.z / f);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public float magnitude => (float)System.Math.Sqrt(x * x + y * y);
		public Vector2 normalized => magnitude == 0 ? this : this * (1 / magnitude);

		public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;

		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float f) => new Vector2(a.x * f, a.y * f);
		public static Vector2 operator /(Vector2 a, float f) => new Vector2(a.x / f, a.y / f);
	}

	/// <summary>A turn about z only, in degrees.</summary>
	public struct Quaternion
	{
		internal float angle;

		public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);
		/// <summary>
		/// x and y are ignored in this stub, whereas Unity's Euler turns about all three axes.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { angle = z };

		/// <summary>
		/// x and y always read 0 here, whereas Unity returns all three angles, each in 0 to 360.
		/// </summary>
		public Vector3 eulerAngles => new Vector3(0, 0, (angle % 360 + 360) % 360);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double a = q.angle * System.Math.PI / 180;
			float cos = (float)System.Math.Cos(a), sin = (float)System.Math.Sin(a);
			return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 min => center - size / 2;
		public Vector3 max => center + size / 2;

		public bool Intersects(Bounds b) => min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1);
		public static float Max(float a, float b) => System.Math.Max(a, b);
		public static float InverseLerp(float a, float b, float value) => a == b ? 0 : System.Math.Clamp((value - a) / (b - a), 0, 1);
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>An int from min to max, max excluded.</summary>
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Sprite : Object { }
}
