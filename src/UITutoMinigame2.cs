/*
 * Shows a minigame tutorial panel whose inner panel animation stays stopped until the open
 * animation reaches idle, then plays.
 */
using System;
using UnityEngine;

[Serializable]
public class UITutoMinigame2 : UIOpenClose
{
	public virtual MovieClip panel
	{
		get
		{
			return visual.getChildByName("panel") as MovieClip;
		}
	}

	public UITutoMinigame2() : base(AnimationFactory.ID_UI_TUTO_MINIGAME2, 25, 30)
	{
		renderComponent.animView.fps = 60;
		panel.stop();
	}

	protected override void onIdle()
	{
		base.onIdle();
		panel.play();
	}
}
