/*
 * Computes an elastic ease-in-out value moving from b toward b+c over duration d, with amplitude a
 * and period p, where a zero p defaults to 0.45 times d.
 */
using System;

[Serializable]
public class Easing
{
	public static float easeInOutElastic(float t, float b, float c, float d, float a, float p)
	{
		if (t == 0)
			return b;
		// Halving d puts t on a 0 to 2 scale, so t equal to d gives 2 and returns b+c.
		t /= d / 2;
		if (t == 2)
			return b + c;
		if (p == 0)
			p = d * (0.3f * 1.5f);
		float s;
		if (a == 0 || a < MathF.Abs(c))
		{
			a = c;
			s = p / 4;
		}
		else
			s = p / (2 * MathF.PI) * MathF.Asin(c / a);
		t -= 1;
		if (t < 0)
			return -0.5f * (a * MathF.Pow(2, 10 * t) * MathF.Sin((t * d - s) * (2 * MathF.PI) / p)) + b;
		return a * MathF.Pow(2, -10 * t) * MathF.Sin((t * d - s) * (2 * MathF.PI) / p) * 0.5f + c + b;
	}
}
