/*
 * Plays a one-shot animation with a crowd sound at frame 60, then destroys itself when it ends.
 */
using System;

[System.Serializable]
public class UIMaxThunder : UIBase
{
	public UIMaxThunder() : base(AnimationFactory.ID_UI_MAXTHUNDER)
	{
		Callback animEnd = new Callback(this.onEnd);
		renderComponent.animView.addEndCallback(animEnd);
		renderComponent.animView.registerSound(60, SfxFactory.ID_SFX_CROWD);
		this.refresh();
	}
	private void onEnd()
	{
		this.destroy();
	}
}
