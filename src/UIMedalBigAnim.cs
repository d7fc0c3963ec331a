/*
 * Shows one of three big medals, picked by an index from 1 to 3, and plays a medal sound and a
 * crowd sound. When the animation ends, it runs the optional callbackOnEnd and then destroys
 * itself.
 */
using System;

[System.Serializable]
public class UIMedalBigAnim : UIBase
{
	public Callback callbackOnEnd;
	public UIMedalBigAnim(int medalIndex) : base(AnimationFactory.ID_UI_MEDALBIGANIM)
	{
		renderComponent.animView.addEndCallback(new Callback(this.onEnd));
		this.medal1Big.visible = false;
		this.medal2Big.visible = false;
		this.medal3Big.visible = false;
		// Each index is checked on its own, so any index other than 1, 2 or 3 leaves every medal
		// hidden.
		if (medalIndex == 1)
		{
			this.medal1Big.visible = true;
		}

		if (medalIndex == 2)
		{
			this.medal2Big.visible = true;
		}

		if (medalIndex == 3)
		{
			this.medal3Big.visible = true;
		}

		JukeBox.playSound(SfxFactory.ID_SFX_UI_MEDAL_MINIGAME);
		JukeBox.playSound(SfxFactory.ID_SFX_CROWD);
	}
	public virtual MovieClip medals { get { return (MovieClip)(visual.getChildByName("medals")); } }
	public virtual DisplayObject medal1Big { get { return medals.getChildByName("medal1"); } }
	public virtual DisplayObject medal2Big { get { return medals.getChildByName("medal2"); } }
	public virtual DisplayObject medal3Big { get { return medals.getChildByName("medal3"); } }
	private void onEnd()
	{
		if (this.callbackOnEnd != null)
		{
			this.callbackOnEnd.call();
		}

		this.destroy();
	}
}
