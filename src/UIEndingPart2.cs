/*
 * Shows the end-of-game screen: a non-looping animation centred in the playable area, with a
 * credits clip that scrolls up one unit per update and wraps back to the bottom. The skip button
 * is shifted by the right and up resolution offsets. Pressing it opens an OK-only popup and
 * destroys this screen at once. Confirming the popup creates the title screen and unloads the
 * "MS_Ending" prefab group.
 */
using System;

[System.Serializable]
public class UIEndingPart2 : UIBase
{
	public UIEndingPart2() : base(AnimationFactory.ID_UI_ENDINGPART2)
	{
		renderComponent.animView.isLooping = false;
		registerClick(skipBtn, this.onSkip);
		// Centre of the game area plus the left and down offsets, so the visual stays centred
		// whatever the screen margins are.
		this.px = ResolutionManager.getGameWidth() * 0.5f + ResolutionManager.GetXOffsetLeft();
		this.py = ResolutionManager.getGameHeight() * 0.5f + ResolutionManager.GetYOffsetDown();
		FxBackground.setBackGroundColor(0u);
		// The right and up offsets are both added to the position and stored on the button.
		this.skipBtn.x = this.skipBtn.x + ResolutionManager.GetXOffsetRight();
		this.skipBtn.resolutionOffsetX = ResolutionManager.GetXOffsetRight();
		this.skipBtn.y = this.skipBtn.y + ResolutionManager.GetYOffsetUp();
		this.skipBtn.resolutionOffsetY = ResolutionManager.GetYOffsetUp();
	}
	private void onSkip()
	{
		UIPopUp.createOkOnly("You've completed the game!  Try to get all the upgrades and beat your highscore!", new Callback(this.onYes));
		this.destroy();
	}
	private void onYes()
	{
		new UITitle();
		PrefabManager.getInstance().Unload(new UnityScript.Lang.Array(new string[] { "MS_Ending" }));
	}
	public virtual MovieClip skipBtn { get { return (MovieClip)(visual.getChildByName("skipBtn")); } }
	public virtual MovieClip creditsRoll { get { return (MovieClip)(visual.getChildByName("creditsRoll")); } }
	public override void update()
	{
		base.update();
		// Starting at 500, the clip first drops below -1300 at -1301, after 1801 updates, and then
		// jumps back to 500.
		this.creditsRoll.y -= 1;
		if (this.creditsRoll.y < -1300)
		{
			this.creditsRoll.y = 500;
		}

	}

}
