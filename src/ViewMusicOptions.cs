/*
 * Music on/off toggle: a click anywhere on the visual flips JukeBox.MUSIC_MUTED, and refresh shows
 * only the button for the new state.
 */
using System;

[Serializable]
public class ViewMusicOptions : ViewBase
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

	public ViewMusicOptions(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		pScreen.registerClick(this.visual, new CallableAction(onClick));
	}

	private void onClick()
	{
		JukeBox.MUSIC_MUTED = !JukeBox.MUSIC_MUTED;
		// refresh runs before gotoDown, so the pressed look is applied to the button that has just
		// become visible.
		refresh();
		JukeBox.playSound(SfxFactory.ID_SFX_UI_BTN_PRESS);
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
		offBtn.visible = JukeBox.MUSIC_MUTED;
		onBtn.visible = !JukeBox.MUSIC_MUTED;
	}
}
