/*
 * Plays a one-shot animation with an immediate hit sound, a strike sound at frame 15 and a crowd
 * sound at frame 60, then destroys itself when it ends.
 */
using System;

[System.Serializable]
public class UIMeteorStrike : UIBase
{
	public UIMeteorStrike() : base(AnimationFactory.ID_UI_METEORSTRIKE)
	{
		renderComponent.animView.addEndCallback(new Callback(this.onEnd));
		renderComponent.animView.registerSound(60, SfxFactory.ID_SFX_CROWD);
		renderComponent.animView.registerSound(15, SfxFactory.ID_SFX_METEOR_STRIKE_1);
		JukeBox.playSound(SfxFactory.ID_SFX_METEOR_STRIKE_HIT);
		this.refresh();
	}
	private void onEnd()
	{
		this.destroy();
	}
}
