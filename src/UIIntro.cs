/*
 * Plays the intro animation centred on screen, with a skip button that stays hidden until a set
 * frame and then fades in. Pressing skip, or reaching five frames before the end, stops the clip
 * and destroys the screen. Destroying it also creates the title screen and unloads the "MS_Intro"
 * prefab group.
 */
using System;

[System.Serializable]
public class UIIntro : UIBase
{
	public UIIntro() : base(AnimationFactory.ID_UI_INTRO)
	{
		renderComponent.animView.isPlaying = false;
		renderComponent.animView.anim.play();
		renderComponent.xVisualOffset = ResolutionManager.getGameWidth() * 0.5f;
		renderComponent.yVisualOffset = ResolutionManager.getGameHeight() * 0.5f;
		registerClick(btnSkip, this.onSkip);
		this.btnSkip.visible = false;
		this.btnSkip.alpha = 0.0f;
	}
	public virtual MovieClip btnSkip { get { return (MovieClip)(visual.getChildByName("btnSkip")); } }
	private void onSkip()
	{
		this.onEnd();
	}
	public override void update()
	{
		base.update();
		// First-time players can skip only from frame 420. Returning players can skip from frame
		// 30.
		int skipFrame = 420;
		if (!MetaGameProgress.instance.metaTossGame.firstTimePlaying)
		{
			skipFrame = 30;
		}

		if (renderComponent.animView.anim.currentFrame >= skipFrame)
		{
			this.btnSkip.visible = true;
			if (this.btnSkip.alpha < 1)
			{
				// Alpha rises 0.05 per update, so the button is fully opaque about 20 updates
				// after it appears.
				this.btnSkip.alpha = this.btnSkip.alpha + 0.05f;
			}

		}

		// The screen ends five frames short of totalFrames instead of waiting for the last frame.
		if (renderComponent.animView.anim.currentFrame >= renderComponent.animView.anim.totalFrames - 5)
		{
			this.onEnd();
		}

	}
	private void onEnd()
	{
		renderComponent.animView.anim.stop();
		destroy();
	}
	public override void destroy()
	{
		base.destroy();
		new UITitle();
		PrefabManager.getInstance().Unload(new UnityScript.Lang.Array(new string[] { "MS_Intro" }));
	}
}
