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
		MovieClip btn = btnSkip;
		registerClick(btn, this.onSkip);
		this.btnSkip.visible = false;
		this.btnSkip.alpha = 0.0f;
	}
	public virtual MovieClip btnSkip { get { return (MovieClip)(visual.getChildByName("btnSkip")); } }
	private void onSkip()
	{
		UIIntro Temp_2 = this;
		Temp_2.onEnd();
	}
	public override void update()
	{
		UIIntro Temp_1 = this;
		base.update();
		int Temp_2 = 420;
		if (!MetaGameProgress.instance.metaTossGame.firstTimePlaying)
		{
			Temp_2 = 30;
		}

		if (renderComponent.animView.anim.currentFrame >= Temp_2)
		{
			this.btnSkip.visible = true;
			if (this.btnSkip.alpha < 1)
			{
				this.btnSkip.alpha = this.btnSkip.alpha + 0.05f;
			}

		}

		if (renderComponent.animView.anim.currentFrame >= renderComponent.animView.anim.totalFrames - 5)
		{
			Temp_1.onEnd();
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
		UITitle Temp_2 = new UITitle();
		string[] Temp_3 = new string[1];
		Temp_3[0] = "MS_Intro";
		PrefabManager.getInstance().Unload(new UnityScript.Lang.Array(Temp_3));
	}
}
