/*
 * Moves a power gauge up and down by stepping back and forth through a table of fractions from 0
 * to 1. It takes one step per update while the game scene is enabled. setNbValue builds the table,
 * and refresh turns the current fraction into the visual's y.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewPowerLaunch : ViewBase
{
	private UnityScript.Lang.Array _valueArray;
	private int _indexMod;
	private int _valueIndex;
	
	public ViewPowerLaunch(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		_valueArray = new UnityScript.Lang.Array();
		_indexMod = 1;
		_valueIndex = 0;
	}
	
	public override void update()
	{
		base.update();
		if ( !MainGame.instance.gameSceneManager.gameScene.enabled )
		{
			return;
		}
		_valueIndex += _indexMod;
		// The step direction reverses at either end and the end index is reused, so with five
		// values successive updates give indices 1,2,3,4,4,3,2,1,0,0,1.
		if ( _valueIndex >= _valueArray.length )
		{
			_indexMod *= -1;
			_valueIndex = _valueArray.length - 1;
		}
		else
		{
			if ( _valueIndex < 0 )
			{
				_indexMod *= -1;
				_valueIndex = 0;
			}
		}
		this.refresh();
	}
	
	public virtual float prct
	{
		get
		{
			return _valueArray.length > 0 ? Boo.Lang.Runtime.RuntimeServices.UnboxSingle(_valueArray[_valueIndex]) : 0;
		}
	}
	
	public virtual void setNbValue( int speed )
	{
		// A speed of zero or less is ignored and the previous table stays.
		if ( speed <= 0 )
		{
			return;
		}
		_valueArray = new UnityScript.Lang.Array();
		float step = 1 / (float)speed;
		float fraction = 0;
		if ( step == 0 )
		{
			new Error("d == 0");
		}
		// Speed 4 gives steps of 0.25 and the values 0, 0.25, 0.5, 0.75 and 1.
		while ( fraction <= 1 )
		{
			_valueArray.push(fraction);
			fraction += step;
		}
		// Forces an exact 0.5 at the middle (even speeds only) and 1 at the end, since float
		// accumulation may miss them.
		if ( speed % 2 == 0 )
		{
			_valueArray[(int)Math.floor(_valueArray.length / 2)] = 0.5f;
		}
		_valueArray[_valueArray.length - 1] = 1;
	}
	
	public override void refresh()
	{
		base.refresh();
		// A fraction of 0 puts the visual at y 60 and 1 at y -70; 0.5 gives -5.
		this.visual.y = (60 + -130 * this.prct);
	}
}
