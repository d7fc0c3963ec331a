/*
 * Shows a contraption's current points in the ptsTxt child on each refresh. It also attaches an
 * ease-out goto effect at the visual's starting position, with an ease of 0.2 on both axes.
 * metaStats must be set before refresh runs.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewContraptionSmall : ViewBase
{
	public MetaContraptionStatsProgress metaStats;
	public EffectGotoEaseOutUI gotoEffect;
	
	public ViewContraptionSmall(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		gotoEffect = EffectGotoEaseOutUI.addToActor(screen, visual.x, visual.y, visual);
		gotoEffect.ease.x = 0.2f;
		gotoEffect.ease.y = 0.2f;
	}
	
	public virtual TextField ptsTxt
	{
		get
		{
			return this.visual.getChildByName("ptsTxt") as TextField;
		}
	}
	
	public override void refresh()
	{
		base.refresh();
		this.ptsTxt.text = this.metaStats.getCrntPts() + String.Empty;
	}
}
