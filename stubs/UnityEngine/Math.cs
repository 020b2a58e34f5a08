// Stand-in for the Unity engine, which can't run here: the value types and maths that the game
// calls, and no rendering.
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

		public float sqrMagnitude
		{
			get { return x * x + y * y + z * z; }
		}

		public float magnitude
		{
			get { return (float)System.Math.Sqrt(sqrMagnitude); }
		}

		public void Normalize()
		{
			float length = magnitude;
			this = length > 1E-05f ? this * (1.0f / length) : new Vector3();
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1.0f;
		}

		public static Color white { get { return new Color(1.0f, 1.0f, 1.0f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color red { get { return new Color(1.0f, 0.0f, 0.0f); } }
		public static Color green { get { return new Color(0.0f, 1.0f, 0.0f); } }
		public static Color blue { get { return new Color(0.0f, 0.0f, 1.0f); } }
		public static Color yellow { get { return new Color(1.0f, 0.92f, 0.016f); } }

		public static Color operator *(Color color, float d)
		{
			return new Color(color.r * d, color.g * d, color.b * d) { a = color.a * d };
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
	}

	public static class Mathf
	{
		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static float Max(float a, float b)
		{
			return a > b ? a : b;
		}
	}

	public static class Random
	{
		private static System.Random mRandom = new System.Random();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return mRandom.Next(min, max);
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Prints to standard output, where Unity's Debug.Log writes to its console window and log
		/// file instead.
		/// </summary>
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
}
