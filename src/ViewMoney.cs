/*
 * Mirrors the workshop gold into a ViewScore on moneyTxt, which eases the displayed number toward
 * the current gold on each update.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewMoney : ViewBase
{
	public ViewScore viewScore;

	public virtual TextField moneyTxt
	{
		get
		{
			return visual.getChildByName("moneyTxt") as TextField;
		}
	}

	public ViewMoney(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		viewScore = new ViewScore(pScreen, moneyTxt);
		// ViewScore starts its shown value at 0, so the display counts up to this gold amount.
		viewScore.score = MetaGameProgress.instance.metaWorkShop.gold.value;
		if (VersionInfo.isMobile)
		{
			moneyTxt.y = -25f;
		}
	}

	public override void refresh()
	{
		base.refresh();
		viewScore.score = MetaGameProgress.instance.metaWorkShop.gold.value;
	}
}
