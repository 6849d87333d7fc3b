// Stand-in for Unity's engine (UnityEngine): the value types and maths that the game's scripts and
// host/ use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 down
		{
			get { return new Vector3(0, -1, 0); }
		}

		public float this[int axis]
		{
			// Any axis other than 0 or 1 gives z in this stub, unlike Unity, which throws for an
			// index outside 0 to 2.
			get { return axis == 0 ? x : axis == 1 ? y : z; }
		}

		public Vector3 normalized
		{
			// A zero vector gives NaN parts in this stub, where Unity returns the zero vector.
			get { return this * (1 / Mathf.Sqrt(x * x + y * y + z * z)); }
		}

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public override string ToString()
		{
			return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>
		/// Turns about z, then x, then y, in degrees.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			float h = Mathf.PI / 360;
			Quaternion qx = new Quaternion(Mathf.Sin(x * h), 0, 0, Mathf.Cos(x * h));
			Quaternion qy = new Quaternion(0, Mathf.Sin(y * h), 0, Mathf.Cos(y * h));
			Quaternion qz = new Quaternion(0, 0, Mathf.Sin(z * h), Mathf.Cos(z * h));
			return qy * qx * qz;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(turned.x, turned.y, turned.z);
		}

		public override string ToString()
		{
			return string.Format("({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", x, y, z, w);
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public static Color white
		{
			get { return new Color { r = 1, g = 1, b = 1, a = 1 }; }
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			// Prints "x,y widthxheight", not Unity's labelled form; the tests match screen lines
			// against this format.
			return x + "," + y + " " + width + "x" + height;
		}
	}

	public static class Mathf
	{
		public const float PI = (float) System.Math.PI;

		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}

		public static float Sin(float f)
		{
			return (float) System.Math.Sin(f);
		}

		public static float Cos(float f)
		{
			return (float) System.Math.Cos(f);
		}

		public static float Tan(float f)
		{
			return (float) System.Math.Tan(f);
		}

		public static float Sqrt(float f)
		{
			return (float) System.Math.Sqrt(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			// System.Math.Clamp throws when min exceeds max, unlike Unity's Mathf.Clamp, which
			// does not throw.
			return System.Math.Clamp(value, min, max);
		}

		public static float Clamp01(float value)
		{
			return Clamp(value, 0, 1);
		}
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		/// <summary>
		/// From min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public enum KeyCode
	{
		Return = 13,
		E = 101
	}
}
