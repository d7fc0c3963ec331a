/*
 * Builds one clickable ViewSkillIcon per skill model. Each icon is bound to the child clip named
 * skill plus the model's id and to the hero's progress for that skill. Their buttons join one
 * select group. A ViewSkillDetails on the same visual shows the selected skill. The fourth icon is
 * selected during construction, so at least four skills are expected.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewSkillGroup : ViewBase
{
	public ViewSkillDetails skillDetails;
	public VectorFlash<ViewSkillIcon> skillIcons;
	public ViewSkillIcon selectedSkill;
	private ButtonSelectGroup btnSelectGroup;
	
	public ViewSkillGroup(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		skillIcons = new VectorFlash<ViewSkillIcon>();
		btnSelectGroup = new ButtonSelectGroup();
		skillDetails = new ViewSkillDetails(pScreen, pVisual);
		for(int i = 0; i < ModelSkillEnum.getNum(); i++ )
		{
			ModelSkill model = ModelSkillEnum.getFromId(i);
			ViewSkillIcon icon = new ViewSkillIcon(pScreen, this.getVisualFromModel(model));
			icon.metaSkill = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(model);
			// The icon is passed as the callback argument, so a click on an icon selects that
			// icon; the returned click handle is kept on the icon.
			icon.metaCallbackOnClick = pScreen.registerClickWithCallback(icon.visual,new Callback(onClickVisual, this, new ViewSkillIcon[] { icon }));
			this.skillIcons.push(icon);
			this.btnSelectGroup.addButton(icon.visualBtn);
		}
		this.selectSkill(this.skillIcons[3]);
	}
	
	private void onClickVisual( ViewSkillIcon skillIconView )
	{
		this.selectSkill(skillIconView);
		JukeBox.playSound(SfxFactory.ID_SFX_UI_BTN_PRESS);
	}
	
	public virtual MovieClip skill0
	{
		get
		{
			return this.visual.getChildByName("skill0") as MovieClip;
		}
	}
	
	public virtual MovieClip skill1
	{
		get
		{
			return this.visual.getChildByName("skill1") as MovieClip;
		}
	}
	
	public virtual MovieClip skill2
	{
		get
		{
			return this.visual.getChildByName("skill2") as MovieClip;
		}
	}
	
	public virtual MovieClip skill3
	{
		get
		{
			return this.visual.getChildByName("skill3") as MovieClip;
		}
	}
	
	public virtual MovieClip skill4
	{
		get
		{
			return this.visual.getChildByName("skill4") as MovieClip;
		}
	}
	
	public virtual MovieClip skill5
	{
		get
		{
			return this.visual.getChildByName("skill5") as MovieClip;
		}
	}
	
	public virtual MovieClip skill6
	{
		get
		{
			return this.visual.getChildByName("skill6") as MovieClip;
		}
	}
	
	public virtual MovieClip skill7
	{
		get
		{
			return this.visual.getChildByName("skill7") as MovieClip;
		}
	}
	
	public virtual void selectSkill( ViewSkillIcon skill )
	{
		this.selectedSkill = skill;
		// Selection is applied again after the screen refresh so the chosen button keeps its
		// selected state over whatever the refresh set, and then it is put into its selected
		// frame.
		this.btnSelectGroup.selectButton(this.selectedSkill.visualBtn);
		this.skillDetails.metaHeroSkill = this.selectedSkill.metaSkill;
		this.screen.refresh();
		this.btnSelectGroup.selectButton(this.selectedSkill.visualBtn);
		this.selectedSkill.visualBtn.downToSelected();
	}
	
	public override void refresh()
	{
		base.refresh();
	}
	
	public virtual MovieClip getVisualFromModel( ModelSkill model )
	{
		// Skill id 3 maps to the child named skill3.
		return this.visual.getChildByName("skill" + model.id) as MovieClip;
	}
}
