/*
 * Level-up celebration. The animation stops at frame 55 and hands over to a level-spot view for
 * the given level. Once that view reports it has finished, update resumes the animation. When the
 * animation ends, the optional callbackOnEnd runs and the screen destroys itself. The star panel
 * shows the stars gained on that level.
 */
using System;

[System.Serializable]
public class UILevelUpAnim : UIBase
{
	public Callback callbackOnEnd;
	public int lvl;
	private ViewLvlSpotMod3 viewLvlSpot;
	public UILevelUpAnim(int pLvl) : base(AnimationFactory.ID_UI_LEVELUPANIM)
	{
		Callback animEnd = new Callback(this.onEnd);
		renderComponent.animView.addEndCallback(animEnd);
		// Frame 55 is the hand-off point: onIdle halts the animation and lets the spot view play
		// its next animation.
		renderComponent.animView.addCallbackOnFrame(new Callback(this.onIdle), 55);
		this.lvl = pLvl;
		JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
		JukeBox.playSound(SfxFactory.ID_SFX_CROWD);
		this.viewLvlSpot = new ViewLvlSpotMod3(this, this.lvlSpotMc);
		this.viewLvlSpot.setLvl(this.lvl);
		this.refresh();
	}
	public virtual MovieClip panelStars { get { return (MovieClip)(visual.getChildByName("panelStars")); } }
	public virtual MovieClip lvlSpotMc { get { return (MovieClip)(visual.getChildByName("lvlSpotMc")); } }
	public virtual TextField starsTxt { get { return (TextField)(panelStars.getChildByName("starsTxt")); } }
	private void onIdle()
	{
		renderComponent.animView.stop();
		this.viewLvlSpot.playNextSpotAnim = true;
	}
	private void onEnd()
	{
		// callbackOnEnd is not set by the constructor, so callers assign it afterwards. It runs
		// before destroy.
		if (this.callbackOnEnd != null)
		{
			this.callbackOnEnd.call();
		}

		this.destroy();
	}
	public override void update()
	{
		base.update();
		if (this.viewLvlSpot.hasFinishedAnim())
		{
			// The isPlaying check means the resumed animation is not restarted on every later
			// update.
			if (!renderComponent.animView.isPlaying)
			{
				renderComponent.animView.play();
			}

		}

	}
	public override void refresh()
	{
		base.refresh();
		int starsGained = MetaGameProgress.instance.metaHero.metaHeroSkills.getStarsGainedOnLvl(this.lvl);
		this.starsTxt.text = starsGained + "";
	}
}
