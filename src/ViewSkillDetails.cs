/*
 * Shows the selected hero skill's name, description, icon, level bar, unlock level and upgrade
 * cost. The constructor wraps the skillLevel clip in a ViewSkillLvlBar and the upgrade button's
 * digits in a ViewDigits. refresh then fills every part from metaHeroSkill, which a caller
 * assigns. The maxed, stars and digits children are looked up inside the upgrade button, and
 * lvlTxt inside the lock message.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewSkillDetails : ViewBase
{
	public MetaHeroSkill metaHeroSkill;
	public ViewSkillLvlBar viewSkillLvlBar;
	public ViewDigits viewDigitsCost;
	
	public ViewSkillDetails(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		this.viewSkillLvlBar = new ViewSkillLvlBar(pScreen,this.skillLevel);
		this.viewDigitsCost = new ViewDigits(pScreen,this.digits);

		if (VersionInfo.isMobile)
		{
			// On mobile, both text fields and their drop shadows move up by the same amount, 10
			// for the name and 15 for the description, and start empty.
			skillNameTxt.y = skillNameTxt.y - 10;
			skillNameTxt.text = String.Empty;
			skillNameTxt.myDropShadow.y = skillNameTxt.myDropShadow.y - 10;

			skillDescTxt.y = skillDescTxt.y - 15;
			skillDescTxt.text = String.Empty;
			skillDescTxt.myDropShadow.y = skillDescTxt.myDropShadow.y - 15;
		}
	}
	
	public virtual TextField skillDescTxt
	{
		get
		{
			return this.visual.getChildByName("skillDescTxt") as TextField;
		}
	}
	
	public virtual TextField skillNameTxt
	{
		get
		{
			return this.visual.getChildByName("skillNameTxt") as TextField;
		}
	}
	
	public virtual ButtonSelect upgradeBtn
	{
		get
		{
			return this.visual.getChildByName("upgradeBtn") as ButtonSelect;
		}
	}
	
	public virtual MovieClip digits
	{
		get
		{
			return this.upgradeBtn.getChildByName("digits") as MovieClip;
		}
	}
	
	public virtual DisplayObject maxedMc
	{
		get
		{
			return this.upgradeBtn.getChildByName("maxedMc");
		}
	}
	
	public virtual DisplayObject starsMc
	{
		get
		{
			return this.upgradeBtn.getChildByName("starsMc");
		}
	}
	
	public virtual MovieClip skillLevel
	{
		get
		{
			return this.visual.getChildByName("skillLevel") as MovieClip;
		}
	}
	
	public virtual MovieClip skillIcon
	{
		get
		{
			return this.visual.getChildByName("skillIcon") as MovieClip;
		}
	}
	
	public virtual MovieClip lockMsg
	{
		get
		{
			return this.visual.getChildByName("lockMsg") as MovieClip;
		}
	}
	
	public virtual TextField lvlTxt
	{
		get
		{
			return this.lockMsg.getChildByName("lvlTxt") as TextField;
		}
	}
	
	public override void refresh()
	{
		base.refresh();
		// With no skill set, only the texts are cleared; the icon, bar and button keep whatever
		// they showed before.
		if ( this.metaHeroSkill == null )
		{
			this.skillNameTxt.text = String.Empty;
			this.skillDescTxt.text = String.Empty;
			return;
		}
		this.skillNameTxt.text = this.metaHeroSkill.modelSkill.name;
		this.skillDescTxt.text = this.metaHeroSkill.modelSkill.desc;
		this.lvlTxt.text = "AT LEVEL " + this.metaHeroSkill.modelSkill.lvlUnlocked;
		this.skillIcon.gotoAndStop(this.metaHeroSkill.modelSkill.frame);
		// Cost and level are passed on before the lock check, so the child views receive them even
		// for a locked skill.
		this.viewDigitsCost.nb = this.metaHeroSkill.getCostNextLvl();
		this.viewSkillLvlBar.lvl = this.metaHeroSkill.lvl;
		// The lock message and button are reset to the unlocked layout first, so switching from a
		// locked skill to an unlocked one restores them.
		this.lockMsg.visible = false;
		this.upgradeBtn.visible = true;
		if ( this.metaHeroSkill.isLocked )
		{
			this.lockMsg.visible = true;
			this.upgradeBtn.visible = false;
			this.skillNameTxt.text = ModelSkillEnum.SKILL_LOCKED.name;
			this.skillDescTxt.text = ModelSkillEnum.SKILL_LOCKED.desc;
			this.skillIcon.gotoAndStop(ModelSkillEnum.SKILL_LOCKED.frame);
			return;
		}
		// The button is selected when the skill is maxed or stars are short, and deselected only
		// when haveEnoughStarsToUpgrade holds.
		if ( this.metaHeroSkill.isMaxed )
		{
			this.maxedMc.visible = true;
			this.starsMc.visible = false;
			this.digits.visible = false;
			this.upgradeBtn.select();
		}
		else
		{
			this.maxedMc.visible = false;
			this.starsMc.visible = true;
			this.digits.visible = true;
			if ( this.metaHeroSkill.haveEnoughStarsToUpgrade )
			{
				this.upgradeBtn.deselect();
			}
			else
			{
				this.upgradeBtn.select();
			}
		}
	}
}
