using System;

[System.Serializable]
public class UIEndingPart2 : UIBase
{
	public UIEndingPart2() : base(AnimationFactory.ID_UI_ENDINGPART2)
	{
		renderComponent.animView.isLooping = false;
		MovieClip btn = skipBtn;
		registerClick(btn, this.onSkip);
		this.px = ResolutionManager.getGameWidth() * 0.5f + ResolutionManager.GetXOffsetLeft();
		this.py = ResolutionManager.getGameHeight() * 0.5f + ResolutionManager.GetYOffsetDown();
		FxBackground.setBackGroundColor(0u);
		this.skipBtn.x = this.skipBtn.x + ResolutionManager.GetXOffsetRight();
		this.skipBtn.resolutionOffsetX = ResolutionManager.GetXOffsetRight();
		this.skipBtn.y = this.skipBtn.y + ResolutionManager.GetYOffsetUp();
		this.skipBtn.resolutionOffsetY = ResolutionManager.GetYOffsetUp();
	}
	private void onSkip()
	{
		Callback Temp_1 = new Callback(this.onYes);
		string Temp_2 = "You've completed the game!  Try to get all the upgrades and beat your highscore!";
		UIPopUp.createOkOnly(Temp_2, Temp_1);
		this.destroy();
	}
	private void onYes()
	{
		UITitle Temp_1 = new UITitle();
		string[] Temp_2 = new string[1];
		Temp_2[0] = "MS_Ending";
		PrefabManager.getInstance().Unload(new UnityScript.Lang.Array(Temp_2));
	}
	public virtual MovieClip skipBtn { get { return (MovieClip)(visual.getChildByName("skipBtn")); } }
	public virtual MovieClip creditsRoll { get { return (MovieClip)(visual.getChildByName("creditsRoll")); } }
	public override void update()
	{
		base.update();
		MovieClip Temp_2 = this.creditsRoll;
		Temp_2.y = Temp_2.y - 1;
		if (this.creditsRoll.y < -1300)
		{
			this.creditsRoll.y = 500;
		}

	}

}
