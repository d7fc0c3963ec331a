/*
 * Shows a skill level as up to seven pips named skillLvl1 to skillLvl7, making pips 1 through lvl
 * visible on refresh. It can blink a single pip through an EffectBlinking on the actor.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewSkillLvlBar : ViewBase
{
	public int lvl;
	
	public ViewSkillLvlBar(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		lvl = 0;
	}
	
	public virtual DisplayObject skillLvl1
	{
		get
		{
			return this.visual.getChildByName("skillLvl1");
		}
	}
	
	public virtual DisplayObject skillLvl2
	{
		get
		{
			return this.visual.getChildByName("skillLvl2");
		}
	}
	
	public virtual DisplayObject skillLvl3
	{
		get
		{
			return this.visual.getChildByName("skillLvl3");
		}
	}
	
	public virtual DisplayObject skillLvl4
	{
		get
		{
			return this.visual.getChildByName("skillLvl4");
		}
	}
	
	public virtual DisplayObject skillLvl5
	{
		get
		{
			return this.visual.getChildByName("skillLvl5");
		}
	}
	
	public virtual DisplayObject skillLvl6
	{
		get
		{
			return this.visual.getChildByName("skillLvl6");
		}
	}
	
	public virtual DisplayObject skillLvl7
	{
		get
		{
			return this.visual.getChildByName("skillLvl7");
		}
	}
	
	public virtual void flashLvl( int pLvl )
	{
		EffectBlinking blinking = EffectBlinking.addToActor(actor,30,0xffffff);
		// The blink targets the pip returned by getVisualFromLvl, so a level outside 1 to 7 gives
		// it no visual.
		blinking.visualToBlink = this.getVisualFromLvl(pLvl);
	}
	
	public virtual void flashLastLvl()
	{
		this.flashLvl(this.lvl);
	}
	
	public override void refresh()
	{
		base.refresh();
		for(int i = 1; i <= 7; i++ )
		{
			// With lvl 3, pips 1 to 3 are visible and pips 4 to 7 hidden; lvl 0 hides all seven.
			this.getVisualFromLvl(i).visible = this.lvl >= i;
		}
	}
	
	public virtual DisplayObject getVisualFromLvl( int pLvl )
	{
		// Returns null for any level outside 1 to 7.
		switch ( pLvl )
		{
		case 1:
		{
			return this.skillLvl1;
		}
		case 2:
		{
			return this.skillLvl2;
		}
		case 3:
		{
			return this.skillLvl3;
		}
		case 4:
		{
			return this.skillLvl4;
		}
		case 5:
		{
			return this.skillLvl5;
		}
		case 6:
		{
			return this.skillLvl6;
		}
		case 7:
		{
			return this.skillLvl7;
		}
		default:
		{
			return null;
		}
		}
	}
}
