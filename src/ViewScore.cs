/*
 * Shows a number in visualTxt that eases toward score, covering 20% of the gap on each update.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewScore : ViewBase
{
	public float scoreToShow;

	public float prctEase;

	public float score;

	public float numZeros;

	public virtual bool isAnimating => scoreToShow != score;

	public ViewScore(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		prctEase = 0.2f;
		numZeros = 6f;
		scoreToShow = 0f;
		score = 0f;
	}

	public override void refresh()
	{
		base.refresh();
		visualTxt.text = Mathf.Ceil(scoreToShow) + string.Empty;
	}

	public override void update()
	{
		base.update();
		// The gap is truncated to an int. Within ±1 the value snaps to score, so 0 to 100 runs 20,
		// 36, 48.8 and so on, then settles exactly.
		int gap = (int)(scoreToShow - score);
		if (gap >= -1 && gap <= 1)
		{
			scoreToShow = score;
			if (gap != 0)
			{
				refresh();
			}
		}
		else
		{
			scoreToShow += (score - scoreToShow) * prctEase;
			refresh();
		}
	}
}
