using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ViewAngleLaunch : ViewBase
{
	private UnityScript.Lang.Array _valueArray;

	private int _indexMod;

	private int _valueIndex;

	public virtual float prct => Boo.Lang.Runtime.RuntimeServices.UnboxSingle(_valueArray[_valueIndex]);

	public ViewAngleLaunch(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		_valueArray = new UnityScript.Lang.Array();
		_indexMod = 1;
		_valueIndex = 0;
	}

	/// <summary>
	/// The index moves back and forth over the table, one step per update and only while the game
	/// scene is enabled. At each end it reverses and clamps, so the end values repeat for one
	/// frame.
	/// </summary>
	public override void update()
	{
		base.update();
		if (MainGame.instance.gameSceneManager.gameScene.enabled)
		{
			_valueIndex += _indexMod;
			if (_valueIndex >= _valueArray.length)
			{
				_indexMod *= -1;
				_valueIndex = _valueArray.length - 1;
			}
			else if (_valueIndex < 0)
			{
				_indexMod *= -1;
				_valueIndex = 0;
			}
			refresh();
		}
	}

	/// <summary>
	/// Builds an even table from 0 to 1. For speed 4 this gives 0, 0.25, 0.5, 0.75 and 1. Float
	/// drift can leave off the last step, so for an even speed the middle entry is set to 0.5, and
	/// the last entry to 1. A speed of 0 or less keeps the old table.
	/// </summary>
	public virtual void setNbValue(int speed)
	{
		if (speed > 0)
		{
			_valueArray = new UnityScript.Lang.Array();
			float step = 1f / speed;
			float value = 0f;
			if (step == 0f)
			{
				new Error("d == 0");
			}
			while (value <= 1f)
			{
				_valueArray.push(value);
				value += step;
			}
			if (speed % 2 == 0)
			{
				_valueArray[(int)Mathf.Floor(_valueArray.length / 2)] = 0.5f;
			}
			_valueArray[_valueArray.length - 1] = 1;
		}
	}

	/// <summary>
	/// The gauge rotates from 0 to 90 degrees as prct goes from 0 to 1. Refreshing with an empty
	/// table fails on the lookup.
	/// </summary>
	public override void refresh()
	{
		base.refresh();
		visual.rotation = prct * 90;
	}
}
