/*
 * Draws one skill's icon, level clip and unlock hint from metaSkill. It starts the notice
 * animation at a random frame, so icons created together are out of step.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewSkillIcon : ViewBase
{
	public MetaHeroSkill metaSkill;
	public MetaCallbackOnClickUI metaCallbackOnClick;
	
	public ViewSkillIcon(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		// With 20 frames, a random value of 0.42 gives 8.4, which is rounded up to frame 9.
		this.noticeMc.gotoAndPlay((int)Math.ceil(Math.random() * this.noticeMc.totalFrames));
	}
	
	public virtual MovieClip noticeMc
	{
		get
		{
			return this.visual.getChildByName("noticeMc") as MovieClip;
		}
	}
	
	public virtual MovieClip lvl
	{
		get
		{
			return this.visual.getChildByName("lvl") as MovieClip;
		}
	}
	
	public virtual TextField lvlTxt
	{
		get
		{
			return this.visual.getChildByName("lvlTxt") as TextField;
		}
	}
	
	public virtual MovieClip icon
	{
		get
		{
			return this.visual.getChildByName("icon") as MovieClip;
		}
	}
	
	public override void refresh()
	{
		base.refresh();
		if ( this.metaSkill == null )
		{
			return;
		}
		this.lvlTxt.text = String.Empty;
		// A locked skill hides the level and notice, shows the unlock level as text, and parks the
		// selected button on its locked frame with the placeholder icon.
		if ( this.metaSkill.isLocked )
		{
			this.noticeMc.visible = false;
			this.lvl.visible = false;
			this.lvlTxt.visible = true;
			this.lvlTxt.text = "Lvl " + this.metaSkill.modelSkill.lvlUnlocked;
			this.visualBtn.select();
			this.visualBtn.gotoAndStop("locked");
			this.icon.gotoAndStop(ModelSkillEnum.SKILL_LOCKED.frame);
		}
		else
		{
			this.icon.gotoAndStop(this.metaSkill.modelSkill.frame);
			this.lvlTxt.visible = false;
			// Level 0 has no level frame, so the level clip is hidden; level 2 shows frame 2.
			if ( this.metaSkill.lvl >= 1 )
			{
				this.lvl.gotoAndStop(this.metaSkill.lvl);
				this.lvl.visible = true;
			}
			else
			{
				this.lvl.visible = false;
			}
			// The notice shows only when stars suffice and the skill is not yet maxed.
			this.noticeMc.visible = this.metaSkill.haveEnoughStarsToUpgrade && !this.metaSkill.isMaxed;
		}
	}
}
