/*
 * Shows the hero's level and XP. A ViewProgressBar on the same visual shows progress toward the
 * next level, and the level number is written into three text fields.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewLevelBar : ViewBase
{
	public ViewProgressBar progressBar;

	public MetaUpgrade metaUpgrade;

	public virtual TextField xpTxt
	{
		get
		{
			return visual.getChildByName("xpTxt") as TextField;
		}
	}

	public virtual TextField lvlTxt
	{
		get
		{
			return visual.getChildByName("lvlTxt") as TextField;
		}
	}

	public virtual TextField lvlTxt1
	{
		get
		{
			return visual.getChildByName("lvlTxt1") as TextField;
		}
	}

	public virtual TextField lvlTxt2
	{
		get
		{
			return visual.getChildByName("lvlTxt2") as TextField;
		}
	}

	public ViewLevelBar(UIBase pScreen, DisplayObjectContainer pVisual) : base(pScreen, pVisual)
	{
		progressBar = new ViewProgressBar(pScreen, pVisual);
		progressBar.prct = 0.5f;
		metaUpgrade = MetaGameProgress.instance.metaHero.level;
		progressBar.prct = metaUpgrade.lvlProgressPrct;
		if (VersionInfo.isMobile)
		{
			lvlTxt.y = lvlTxt.y + 2;
			lvlTxt1.y = lvlTxt1.y + 2;
			lvlTxt2.y = lvlTxt2.y + 2;
			xpTxt.y = xpTxt.y - 2F;
		}
	}

	/// <summary>
	/// The bar is snapped here by copying prct into prctShown, so refresh never eases it.
	/// </summary>
	public override void refresh()
	{
		base.refresh();
		string levelStr = Utils.PutZero(metaUpgrade.crntLevel, 2);
		if (metaUpgrade.isMaxed)
		{
			// At max level the text reads MAX and the bar is full, whatever the stored progress.
			xpTxt.text = "MAX";
			progressBar.prct = 1f;
		}
		else
		{
			progressBar.prct = metaUpgrade.lvlProgressPrct;
			// XP is rounded up: a value of 12.3 with 50 to next shows "13/50".
			xpTxt.text = Mathf.Ceil(metaUpgrade.value) + "/" + metaUpgrade.xpToNext;
		}
		progressBar.prctShown = progressBar.prct;
		lvlTxt.text = levelStr;
		lvlTxt1.text = levelStr;
		lvlTxt2.text = levelStr;
		Utils.SetMaxSizeOfTxtField(xpTxt, 12);
	}

	/// <summary>
	/// Snaps the bar to the current progress without changing any text.
	/// </summary>
	public virtual void skipAnim()
	{
		progressBar.prct = metaUpgrade.lvlProgressPrct;
		progressBar.prctShown = progressBar.prct;
	}
}
