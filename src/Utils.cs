/*
 * Stateless helpers that tint display objects, keep UnityScript arrays free of duplicates through
 * one shared linear search, turn touches into points with a top-left origin, and test types, also
 * by a meta display object's class name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Utils
{
	public static void SetColor(DisplayObject d)
	{
		SetColor(d, 0, 0, 0);
	}

	public static void SetColor(DisplayObject d, float r, float g, float b)
	{
		ColorTransform ct = d.transform.colorTransform;
		ct.color.r = r;
		ct.color.g = g;
		ct.color.b = b;
	}

	/// <summary>
	/// Splits 0xRRGGBB into its bytes without scaling them, so 0xFF8000 gives r 255, g 128, b 0,
	/// not 1, 0.5, 0.
	/// </summary>
	public static void SetColor(DisplayObject d, uint color)
	{
		SetColor(d, (color >> 16) & 0xFF, (color >> 8) & 0xFF, color & 0xFF);
	}

	public static float getSquaredDistance(float x1, float y1, float x2, float y2)
	{
		float dx = x2 - x1;
		float dy = y2 - y1;
		return dx * dx + dy * dy;
	}

	public static bool IsInArray(UnityScript.Lang.Array a, object o)
	{
		return IndexOf(a, o) >= 0;
	}

	public static void AddInArrayIfNotIn(UnityScript.Lang.Array a, object o)
	{
		if (!IsInArray(a, o))
			a.push(o);
	}

	public static void RemoveFromArray(UnityScript.Lang.Array a, object o)
	{
		int i = IndexOf(a, o);
		if (i >= 0)
			a.RemoveAt(i);
	}

	/// <summary>
	/// Returns the first index whose element EqualityOperator matches o, or -1. The membership
	/// helpers all share it, so RemoveFromArray drops only the first match.
	/// </summary>
	private static int IndexOf(UnityScript.Lang.Array a, object o)
	{
		for (int i = 0; i < a.length; i++)
		{
			if (RuntimeServices.EqualityOperator(a[i], o))
				return i;
		}
		return -1;
	}

	public static void ClearArray(UnityScript.Lang.Array a)
	{
		a.Clear();
	}

	public static Point touchToPoint(Touch touch, Point p)
	{
		p.x = touch.position.x;
		// Touch y counts up from the bottom, and subtracting it from Screen.height makes it count
		// down, so y 100 on a 480-high screen gives 380.
		p.y = Screen.height - touch.position.y;
		return p;
	}

	public static string PutZero(int n, int digits)
	{
		return n.ToString().PadLeft(digits, '0');
	}

	public static bool myIsInstanceOfClass(Actor a, Type t)
	{
		return t.IsInstanceOfType(a);
	}

	public static bool myIsInstanceOfClassDisplayObject(DisplayObject d, Type t)
	{
		// Also true when the meta display object's theClassName equals t.Name, the name without
		// its namespace, even if d is not of type t.
		return t.IsInstanceOfType(d) || (d.metaDisplayObject != null && d.metaDisplayObject.theClassName == t.Name);
	}

	public static bool myIsInstanceOfClassDisplayObjectList(DisplayObject d, UnityScript.Lang.Array types)
	{
		for (int i = 0; i < types.length; i++)
		{
			if (myIsInstanceOfClassDisplayObject(d, (Type)types[i]))
				return true;
		}
		return false;
	}

	public static void SetMaxSizeOfTxtField(TextField txt, int maxSize)
	{
		if (txt.size > maxSize)
			txt.size = maxSize;
	}

	public static void navigateToURLAndRecord(string url)
	{
		Application.OpenURL(url);
	}
}
