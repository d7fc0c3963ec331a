/*
 * Static helpers for invariant-culture float parsing, NaN and finite checks, string splitting,
 * type naming, colour unpacking and millisecond time, built on .NET and Unity.
 */
using System;
using System.Globalization;
using UnityEngine;

[Serializable]
public class FlashUtils
{
	public static float myParseFloat(string s)
	{
		float result;
		if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
			return result;
		// Null or unparseable input gives NaN instead of throwing.
		return float.NaN;
	}

	public static bool myIsNan(float n)
	{
		return float.IsNaN(n);
	}

	public static bool myIsFinite(float n)
	{
		return float.IsFinite(n);
	}

	public static UnityScript.Lang.Array mySplit(string s, string separator)
	{
		return s.Split(new string[] { separator }, StringSplitOptions.None);
	}

	public static string myGetQualifiedClassName(object o)
	{
		Type t = o.GetType();
		return t.Namespace + "::" + t.Name;
	}

	public static Color IntToColor(int color, Color c)
	{
		// Unpacks 0xRRGGBB into 0 to 1 channels and leaves c's alpha as it is; 0xFF8000 gives r 1,
		// g about 0.5, b 0.
		c.r = ((color >> 16) & 0xFF) / 255f;
		c.g = ((color >> 8) & 0xFF) / 255f;
		c.b = (color & 0xFF) / 255f;
		return c;
	}

	public static float myGetTime()
	{
		return Time.time * 1000;
	}
}
