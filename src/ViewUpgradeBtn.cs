/*
 * Shows an upgrade cost in costTxt inside costMc. The caller sets cost and then calls refresh to
 * update the text.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewUpgradeBtn : ViewBase
{
	public int cost;

	public virtual MovieClip costMc
	{
		get
		{
			return visual.getChildByName("costMc") as MovieClip;
		}
	}

	public virtual TextField costTxt
	{
		get
		{
			return costMc.getChildByName("costTxt") as TextField;
		}
	}

	public ViewUpgradeBtn(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
	}

	public override void refresh()
	{
		base.refresh();
		costTxt.text = cost + string.Empty;
	}
}
