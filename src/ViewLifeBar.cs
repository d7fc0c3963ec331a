/*
 * Draws three life icons from the lives count, which starts at 3, and flashes the icon of a lost
 * life. Frame 1 of each icon marks a remaining life and frame 2 a lost one.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewLifeBar : ViewBase
{
	public int lives;
	
	public ViewLifeBar(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		this.life0.stop();
		this.life1.stop();
		this.life2.stop();
		this.lives = 3;
	}
	
	public virtual MovieClip life0
	{
		get
		{
			return this.visual.getChildByName("life0") as MovieClip;
		}
	}
	
	public virtual MovieClip life1
	{
		get
		{
			return this.visual.getChildByName("life1") as MovieClip;
		}
	}
	
	public virtual MovieClip life2
	{
		get
		{
			return this.visual.getChildByName("life2") as MovieClip;
		}
	}
	
	public virtual void flashLifeLost()
	{
		// Flashes the highest icon that refresh marks lost at the current count: lives 2 flashes
		// life2, 1 flashes life1, 0 flashes life0, and a negative count flashes nothing.
		if ( this.lives >= 2 )
		{
			EffectFadeOut.addToActorWithSpecificMc(actor, this.life2, 30, 0xffffff);
		}
		else
		{
			if ( this.lives >= 1 )
			{
				EffectFadeOut.addToActorWithSpecificMc(actor, this.life1, 30, 0xffffff);
			}
			else
			{
				if ( this.lives >= 0 )
				{
					EffectFadeOut.addToActorWithSpecificMc(actor, this.life0, 30, 0xffffff);
				}
			}
		}
	}
	
	public override void refresh()
	{
		base.refresh();
		// Icon k goes to frame 2 when lives is at most k; with lives 1, life2 and life1 are on
		// frame 2 and life0 on frame 1.
		this.life2.gotoAndStop(this.lives < 3 ? 2 : 1);
		this.life1.gotoAndStop(this.lives < 2 ? 2 : 1);
		this.life0.gotoAndStop(this.lives < 1 ? 2 : 1);
	}
}
