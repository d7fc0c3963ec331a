/*
 * Shows the sound-effects mute state as two buttons, one visible per state, and flips the global
 * effects mute flag whenever its visual is clicked, then redraws.
 */
using System;

[Serializable]
public class ViewSoundOptions : ViewBase
{
	public virtual ButtonSelect offBtn
	{
		get
		{
			return visual.getChildByName("offBtn") as ButtonSelect;
		}
	}

	public virtual ButtonSelect onBtn
	{
		get
		{
			return visual.getChildByName("onBtn") as ButtonSelect;
		}
	}

	public ViewSoundOptions(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		// The click is registered on the whole visual, not on either button, so a tap anywhere on
		// it toggles.
		pScreen.registerClick(this.visual, new CallableAction(onClick));
	}

	private void onClick()
	{
		// Same toggle order as the music options: flip the mute flag, refresh, then play the press
		// sound.
		JukeBox.SFX_MUTED = !JukeBox.SFX_MUTED;
		refresh();
		JukeBox.playSound(SfxFactory.ID_SFX_UI_BTN_PRESS);
		// Refresh leaves exactly one of the two buttons visible, so only that one gets the pressed
		// pose.
		if (onBtn.visible)
		{
			onBtn.gotoDown();
		}
		if (offBtn.visible)
		{
			offBtn.gotoDown();
		}
	}

	public override void refresh()
	{
		base.refresh();
		offBtn.visible = JukeBox.SFX_MUTED;
		onBtn.visible = !JukeBox.SFX_MUTED;
	}
}
