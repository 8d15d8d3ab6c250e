// Stand-in for the Unity engine's value types and maths helpers: Vector3, Vector4, Color, Rect,
// Mathf and Random, with the members that the game calls.
namespace UnityEngine
{
	/// <summary>
	/// Small mutable value structs and static maths helpers; the only shared state is the single
	/// System.Random that both Range overloads draw from.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float _x, float _y)
		{
			x = _x; y = _y; z = 0f;
		}

		public Vector3(float _x, float _y, float _z)
		{
			x = _x; y = _y; z = _z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 operator +(Vector3 _a, Vector3 _b)
		{
			return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z);
		}

		public static Vector3 operator -(Vector3 _a, Vector3 _b)
		{
			return new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z);
		}

		public static Vector3 operator *(Vector3 _a, float _f)
		{
			return new Vector3(_a.x * _f, _a.y * _f, _a.z * _f);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")";
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float _x, float _y, float _z, float _w)
		{
			x = _x; y = _y; z = _z; w = _w;
		}

		public float this[int _index]
		{
			get
			{
				switch (_index)
				{
					case 0: return x;
					case 1: return y;
					case 2: return z;
					case 3: return w;
					default: throw new System.IndexOutOfRangeException("Invalid Vector4 index");
				}
			}
			set
			{
				switch (_index)
				{
					case 0: x = value; break;
					case 1: y = value; break;
					case 2: z = value; break;
					case 3: w = value; break;
					default: throw new System.IndexOutOfRangeException("Invalid Vector4 index");
				}
			}
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float _r, float _g, float _b)
		{
			r = _r; g = _g; b = _b; a = 1f;
		}

		public Color(float _r, float _g, float _b, float _a)
		{
			r = _r; g = _g; b = _b; a = _a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }

		public override string ToString()
		{
			return "RGBA(" + r.ToString("0.000") + ", " + g.ToString("0.000") + ", " + b.ToString("0.000") + ", " + a.ToString("0.000") + ")";
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float _x, float _y, float _width, float _height)
		{
			x = _x; y = _y; width = _width; height = _height;
		}
	}

	public static class Mathf
	{
		public static float Max(float _a, float _b) { return _a > _b ? _a : _b; }
		public static int Max(int _a, int _b) { return _a > _b ? _a : _b; }
		public static float Min(float _a, float _b) { return _a < _b ? _a : _b; }
		public static int Min(int _a, int _b) { return _a < _b ? _a : _b; }
		public static int FloorToInt(float _f) { return (int)System.Math.Floor(_f); }
		public static int CeilToInt(float _f) { return (int)System.Math.Ceiling(_f); }
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		/// <summary>
		/// The top is left out for whole numbers, as in the engine.
		/// </summary>
		public static int Range(int _min, int _max)
		{
			return _max <= _min ? _min : random.Next(_min, _max);
		}

		/// <summary>
		/// This can never return _max, because NextDouble stays below one, whereas Unity's float
		/// Range can return the maximum.
		/// </summary>
		public static float Range(float _min, float _max)
		{
			return _min + (float)random.NextDouble() * (_max - _min);
		}
	}
}
