/*
 * Wraps System.Math and MathF in lowercase float helpers and supplies a seeded, repeatable random
 * source.
 */
using System;

[Serializable]
public class Math
{
	public const float PI = (float)System.Math.PI;

	private const int SEED = 0;

	[NonSerialized]
	private static System.Random _random = new System.Random(SEED);

	public static void Init()
	{
		// Seed 0 gives the same sequence each run, so calling Init restarts it from the beginning.
		_random = new System.Random(SEED);
	}

	public static float random()
	{
		// Next(16777216) yields 0 to 2^24 - 1, so dividing by 2^24 gives a float in [0, 1) that a
		// float's 24-bit mantissa represents exactly.
		return _random.Next(16777216) / 16777216f;
	}

	public static float abs(float n)
	{
		return System.Math.Abs(n);
	}

	public static float max(float a, float b)
	{
		return System.Math.Max(a, b);
	}

	public static float min(float a, float b)
	{
		return System.Math.Min(a, b);
	}

	public static int Max(int a, int b)
	{
		return System.Math.Max(a, b);
	}

	public static float floor(float n)
	{
		return MathF.Floor(n);
	}

	public static float ceil(float n)
	{
		return MathF.Ceiling(n);
	}

	public static float sqrt(float n)
	{
		return MathF.Sqrt(n);
	}

	public static float atan2(float y, float x)
	{
		return MathF.Atan2(y, x);
	}

	public static float cos(float n)
	{
		return MathF.Cos(n);
	}

	public static float sin(float n)
	{
		return MathF.Sin(n);
	}
}
