// Stand-in for the Unity engine (UnityEngine): Vector2, Vector3, Vector4, Quaternion and Rect.
using System;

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

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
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

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}
	}

	/// <summary>
	/// This stub has no z component, unlike Unity's Vector4, which has x, y, z and w.
	/// </summary>
	public struct Vector4
	{
		public float x;

		public float y;

		public float w;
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

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		// The shortest rotation turning fromDirection onto toDirection.
		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 f = Normalized(fromDirection);
			Vector3 t = Normalized(toDirection);
			float d = f.x * t.x + f.y * t.y + f.z * t.z;
			if (d >= 1f - 1e-6f)
			{
				return identity;
			}
			if (d <= -1f + 1e-6f)
			{
				Vector3 axis = Math.Abs(f.x) < 0.9f ? Cross(f, new Vector3(1f, 0f, 0f)) : Cross(f, new Vector3(0f, 1f, 0f));
				axis = Normalized(axis);
				return new Quaternion(axis.x, axis.y, axis.z, 0f);
			}
			Vector3 c = Cross(f, t);
			float s = (float)Math.Sqrt((1f + d) * 2f);
			return new Quaternion(c.x / s, c.y / s, c.z / s, s * 0.5f);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		static Vector3 Normalized(Vector3 v)
		{
			float m = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
			return m > 1e-5f ? new Vector3(v.x / m, v.y / m, v.z / m) : Vector3.zero;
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
}
