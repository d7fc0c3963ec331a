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
		this.viewLevel = new ViewLevelBar(this, (MovieClip)(this.level));
		this.viewSkills = new ViewSkillGroup(this, this.visual);
		this.options = new UIOptions();
		MovieClip btn = this.exitBtn;
		registerClick(btn, this.onExit);
		MovieClip d = this.reset;
		registerClick(d, this.onReset);
		MovieClip e = this.viewSkills.skillDetails.upgradeBtn;
		registerClick(e, this.onUpgrade);
		MovieClip f = this.options.mainBtn;
		registerClick(f, this.onMain);
		MovieClip g = this.moreGamesBtn;
		registerClick(g, MainGame.onMoreGamesZenmerex);
		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_UI_LOOP, (int)60);
		FxBackground.setBackGroundColor(4210752u);
		if (VersionInfo.isMobile)
		{
			this.starsTxt.size = 20;
			this.starsTxt.y = this.starsTxt.y - 2;
		}

		MovieClip Temp_6 = this.backLeft;
		Temp_6.x = Temp_6.x + ResolutionManager.GetXOffsetLeft();
		this.backRight.x = this.backRight.x + ResolutionManager.GetXOffsetRight();
		MovieClip Temp_10 = this.exitBtn;
		Temp_10.x = Temp_10.x + ResolutionManager.GetXOffsetRight();
		this.exitBtn.y = this.exitBtn.y + ResolutionManager.GetYOffsetDown();
		this.moreGamesBtn.x = this.moreGamesBtn.x + ResolutionManager.GetXOffsetRight();
		this.moreGamesBtn.y = this.moreGamesBtn.y + ResolutionManager.GetYOffsetUp();
		DisplayObject Temp_14 = this.titleMc;
		Temp_14.x = Temp_14.x + ResolutionManager.GetXOffsetLeft();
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
	public virtual DisplayObject titleMc { get { return (DisplayObject)(visual.getChildByName("titleMc")); } }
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
		if (viewSkillIcon.metaSkill.haveEnoughStarsToUpgrade && !viewSkillIcon.metaSkill.isMaxed)
		{
			viewSkillIcon.metaSkill.lvl = viewSkillIcon.metaSkill.lvl + 1;
			this.refresh();
			this.viewSkills.skillDetails.viewSkillLvlBar.flashLastLvl();
			JukeBox.playSound(SfxFactory.ID_SFX_UI_BUY);
			EffectBlinking.addToActorWithSpecificMc(this, this.monsterMc, (int)15, 16777215u);
			if (!this.viewSkills.skillDetails.upgradeBtn.isSelected)
			{
				((Button)this.viewSkills.skillDetails.upgradeBtn).gotoDown();
			}

		}

	}
	private void onReset()
	{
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
		string[] Temp_2 = new string[1];
		Temp_2[0] = "MS_Interfaces_Lair";
		PrefabManager.getInstance().Unload(new UnityScript.Lang.Array(Temp_2));
	}
	public override void refresh()
	{
		base.refresh();
		int Temp_2 = MetaGameProgress.instance.metaHero.metaHeroSkills.getTotalStarsLeft();
		this.starsTxt.text = System.Convert.ToString(Temp_2) + string.Empty;
		this.starsTxt.size = 32;
	}
}
