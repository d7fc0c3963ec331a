/*
 * Shows a contraption stat's level as three pips, its points, and an upgrade button whose cost
 * comes from metaStats. The constructor stops the pips and the root clip, wraps the upgrade button
 * in a ViewUpgradeBtn and attaches an ease-out goto effect. refresh then redraws everything from
 * metaStats, which the caller assigns.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewContraptionStatsDetails : ViewBase
{
	public MetaContraptionStatsProgress metaStats;
	public ViewUpgradeBtn viewUpgradeBtn;
	public EffectGotoEaseOutUI gotoEffect;
	
	public ViewContraptionStatsDetails(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		this.viewUpgradeBtn = new ViewUpgradeBtn(pScreen,this.upgradeBtn);
		this.lvl1.stop();
		this.lvl2.stop();
		this.lvl3.stop();
		gotoEffect = EffectGotoEaseOutUI.addToActor(screen, visual.x, visual.y, visual);
		gotoEffect.ease.x = 0.2f;
		gotoEffect.ease.y = 0.2f;
		this.visualMc.gotoAndStop(1);
	}
	
	public virtual MovieClip lvl1
	{
		get
		{
			return this.visual.getChildByName("lvl1") as MovieClip;
		}
	}
	
	public virtual MovieClip lvl2
	{
		get
		{
			return this.visual.getChildByName("lvl2") as MovieClip;
		}
	}
	
	public virtual MovieClip lvl3
	{
		get
		{
			return this.visual.getChildByName("lvl3") as MovieClip;
		}
	}
	
	public virtual MovieClip upgradeBtn
	{
		get
		{
			return this.visual.getChildByName("upgradeStatsBtn") as MovieClip;
		}
	}
	
	public virtual TextField ptsTxt
	{
		get
		{
			return this.visual.getChildByName("ptsTxt") as TextField;
		}
	}
	
	/// <summary>
	/// Looks up the pip for the current level by name, so level 2 returns the lvl2 clip.
	/// </summary>
	public virtual MovieClip getLastLvlMc()
	{
		return this.visual.getChildByName("lvl" + this.metaStats.lvl.crntLevel) as MovieClip;
	}
	
	public override void refresh()
	{
		base.refresh();
		if ( this.metaStats == null )
		{
			return;
		}
		// All pips go back to frame 1 first, so a level lower than before clears them; level 2
		// then puts lvl1 and lvl2 on frame 2 and leaves lvl3 on frame 1.
		this.lvl1.gotoAndStop(1);
		this.lvl2.gotoAndStop(1);
		this.lvl3.gotoAndStop(1);
		if ( this.metaStats.lvl.crntLevel >= 1 )
		{
			this.lvl1.gotoAndStop(2);
		}
		if ( this.metaStats.lvl.crntLevel >= 2 )
		{
			this.lvl2.gotoAndStop(2);
		}
		if ( this.metaStats.lvl.crntLevel >= 3 )
		{
			this.lvl3.gotoAndStop(2);
		}
		this.ptsTxt.text = this.metaStats.getCrntPts() + String.Empty;
		// When maxed, the button is hidden and the root clip shows frame 2; otherwise the next
		// cost goes to the button view and frame 1 is restored.
		if ( this.metaStats.lvl.isMaxed )
		{
			this.upgradeBtn.visible = false;
			this.visualMc.gotoAndStop(2);
			return;
		}
		this.viewUpgradeBtn.cost = this.metaStats.getCostNextLvl();
		this.upgradeBtn.visible = true;
		this.visualMc.gotoAndStop(1);
	}
	
	public override void update()
	{
		base.update();
	}
}
