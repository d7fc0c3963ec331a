/*
 * Draws a bar whose horizontal scale trails prct. prctShown moves 5% of the remaining gap on each
 * update.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewProgressBar : ViewBase
{
	public float prct;

	public float prctEase;

	public float prctShown;

	public virtual DisplayObject bar
	{
		get
		{
			return visualMc.getChildByName("bar");
		}
	}

	public ViewProgressBar(UIBase pScreen, DisplayObjectContainer pVisual) : base(pScreen, pVisual)
	{
		prctEase = 0.05f;
	}

	public override void refresh()
	{
		base.refresh();
		bar.scaleX = prctShown;
	}

	public override void update()
	{
		base.update();
		// Example: going from 0 to 1 gives 0.05, then 0.0975, and so on, closing in without
		// overshooting.
		prctShown += (prct - prctShown) * prctEase;
		refresh();
	}
}
