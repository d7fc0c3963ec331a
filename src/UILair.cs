/*
 * Skill screen that shows the hero's level bar, a skill group, the count of unspent stars and an
 * options panel. Upgrading raises the selected skill by one level, but only if it has enough stars
 * and is not maxed; it then refreshes the star count, flashes the newest level and blinks the
 * monster. Reset clears all hero skills and refreshes. Exit, and the options panel's main button,
 * transition to the crossroads screen. destroy also destroys the options panel and unloads the
 * "MS_Interfaces_Lair" prefab group.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UILair : UIBase
{
	public ViewLevelBar viewLevel;
	public ViewSkillGroup viewSkills;
	public UIOptions options;
	public UILair() : base(AnimationFactory.ID_UI_LAIR)
	{
		this.viewLevel = new ViewLevelBar(this, this.level);
		this.viewSkills = new ViewSkillGroup(this, this.visual);
		// The options panel is a separate UI object; it is destroyed in destroy alongside this
		// screen.
		this.options = new UIOptions();
		registerClick(this.exitBtn, this.onExit);
		registerClick(this.reset, this.onReset);
		// The upgrade button lives inside the skill details view, so it always acts on whichever
		// skill is selected there.
		registerClick(this.viewSkills.skillDetails.upgradeBtn, this.onUpgrade);
		registerClick(this.options.mainBtn, this.onMain);
		registerClick(this.moreGamesBtn, MainGame.onMoreGamesZenmerex);
		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_UI_LOOP, 60);
		FxBackground.setBackGroundColor(4210752u);
		if (VersionInfo.isMobile)
		{
			this.starsTxt.size = 20;
			this.starsTxt.y = this.starsTxt.y - 2;
		}

		// The background halves move outward with their screen side, left by the left offset and
		// right by the right offset.
		this.backLeft.x = this.backLeft.x + ResolutionManager.GetXOffsetLeft();
		this.backRight.x = this.backRight.x + ResolutionManager.GetXOffsetRight();
		this.exitBtn.x = this.exitBtn.x + ResolutionManager.GetXOffsetRight();
		this.exitBtn.y = this.exitBtn.y + ResolutionManager.GetYOffsetDown();
		this.moreGamesBtn.x = this.moreGamesBtn.x + ResolutionManager.GetXOffsetRight();
		this.moreGamesBtn.y = this.moreGamesBtn.y + ResolutionManager.GetYOffsetUp();
		this.titleMc.x = this.titleMc.x + ResolutionManager.GetXOffsetLeft();
		this.titleMc.y = this.titleMc.y + ResolutionManager.GetYOffsetUp();
		this.stars.y = this.stars.y + ResolutionManager.GetYOffsetUp();
		this.refresh();
	}
	public virtual MovieClip level { get { return (MovieClip)(visual.getChildByName("level")); } }
	public virtual MovieClip stars { get { return (MovieClip)(visual.getChildByName("stars")); } }
	public virtual TextField starsTxt { get { return (TextField)(stars.getChildByName("starsTxt")); } }
	public virtual MovieClip reset { get { return (MovieClip)(visual.getChildByName("reset")); } }
	public virtual MovieClip exitBtn { get { return (MovieClip)(visual.getChildByName("exitBtn")); } }
	public virtual MovieClip tooltip { get { return (MovieClip)(visual.getChildByName("tooltip")); } }
	public virtual DisplayObject titleMc { get { return visual.getChildByName("titleMc"); } }
	public virtual MovieClip monsterMc { get { return (MovieClip)(visual.getChildByName("monsterMc")); } }
	public virtual MovieClip backMc { get { return (MovieClip)(visual.getChildByName("back")); } }
	public virtual MovieClip backLeft { get { return (MovieClip)(backMc.getChildByName("left")); } }
	public virtual MovieClip backRight { get { return (MovieClip)(backMc.getChildByName("right")); } }
	public virtual MovieClip moreGamesBtn { get { return (MovieClip)(visual.getChildByName("moreGamesBtn")); } }
	private void onMain()
	{
		this.onExit();
		SfxFactory.onClickSound();
	}
	private void onUpgrade()
	{
		ViewSkillIcon viewSkillIcon = this.viewSkills.selectedSkill;
		// Both checks must pass. A skill with enough stars but already maxed is not raised.
		if (viewSkillIcon.metaSkill.haveEnoughStarsToUpgrade && !viewSkillIcon.metaSkill.isMaxed)
		{
			viewSkillIcon.metaSkill.lvl = viewSkillIcon.metaSkill.lvl + 1;
			this.refresh();
			this.viewSkills.skillDetails.viewSkillLvlBar.flashLastLvl();
			JukeBox.playSound(SfxFactory.ID_SFX_UI_BUY);
			EffectBlinking.addToActorWithSpecificMc(this, this.monsterMc, 15, 16777215u);
			// If the button is not in its selected state, it is sent to its down state after a
			// successful upgrade.
			if (!this.viewSkills.skillDetails.upgradeBtn.isSelected)
			{
				this.viewSkills.skillDetails.upgradeBtn.gotoDown();
			}

		}

	}
	private void onReset()
	{
		// Clears all hero skill data. The refresh that follows recomputes the stars left from the
		// cleared skills.
		MetaGameProgress.instance.metaHero.metaHeroSkills.clear();
		EffectFlashColor.create(16777215u, 5);
		EffectShake.addToActor(this, 5, 5);
		this.refresh();
		JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
	}
	private void onExit()
	{
		UITransitionShort.transitionTo(this, typeof(UICrossroad));
		SfxFactory.onClickSound();
	}
	public override void destroy()
	{
		base.destroy();
		this.options.destroy();
		PrefabManager.getInstance().Unload(new UnityScript.Lang.Array(new string[] { "MS_Interfaces_Lair" }));
	}
	public override void refresh()
	{
		base.refresh();
		int starsLeft = MetaGameProgress.instance.metaHero.metaHeroSkills.getTotalStarsLeft();
		// Appending string.Empty leaves the converted number as it is.
		this.starsTxt.text = System.Convert.ToString(starsLeft) + string.Empty;
		// Every refresh sets the size back to 32, including the one at the end of the constructor.
		this.starsTxt.size = 32;
	}
}
