// Stand-in for the Unity engine (UnityEngine): Mathf, float maths.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}

		public static float Cos(float f)
		{
			return (float)Math.Cos(f);
		}

		public static float Asin(float f)
		{
			return (float)Math.Asin(f);
		}

		public static float Ceil(float f)
		{
			return (float)Math.Ceiling(f);
		}

		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}

		public static float Min(float a, float b)
		{
			return a < b ? a : b;
		}
	}
}
