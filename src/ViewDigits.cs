/*
 * Displays a number as the frame of the digit2 clip and hides digit1 and digit3 on every refresh;
 * nb starts at 0 and is read only by refresh.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewDigits : ViewBase
{
	public int nb;
	
	public ViewDigits(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		nb = 0;
	}
	
	public override void refresh()
	{
		base.refresh();
		this.digit1.visible = false;
		this.digit3.visible = false;
		// The value is used directly as the frame number, so nb 5 shows frame 5.
		this.digit2.gotoAndStop(nb);
	}
	
	public virtual MovieClip digit1
	{
		get
		{
			return this.visual.getChildByName("digit1") as MovieClip;
		}
	}
	
	public virtual MovieClip digit2
	{
		get
		{
			return this.visual.getChildByName("digit2") as MovieClip;
		}
	}
	
	public virtual MovieClip digit3
	{
		get
		{
			return this.visual.getChildByName("digit3") as MovieClip;
		}
	}
}
