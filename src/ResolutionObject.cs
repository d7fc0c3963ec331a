using System;
using UnityEngine;

[System.Serializable]
public class ResolutionObject
{
	private DisplayObject _displayObj;

	private int _startX;
	private int _startY;

	private int _offsetX;
	private int _offsetY;

	/// <summary>
	/// Copies d's position once, here; startX and startY keep that snapshot even if d moves later,
	/// while the offsets are stored exactly as passed.
	/// </summary>
	public ResolutionObject(DisplayObject d, int x, int y)
	{
		_displayObj = d;
		// If d.x is fractional, the cast truncates toward zero; 10.7 becomes 10.
		_startX = (int) d.x;
		_startY = (int) d.y;
		_offsetX = x;
		_offsetY = y;
	}

	public virtual DisplayObject displayObj { get { return _displayObj; } }

	public virtual int startX { get { return _startX; } }
	public virtual int startY { get { return _startY; } }

	public virtual int offsetX { get { return _offsetX; } }
	public virtual int offsetY { get { return _offsetY; } }
}
