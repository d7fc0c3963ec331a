/*
 * Owns one MetaHeroSkill per registered ModelSkill and turns the hero level into a star budget.
 * Every level above 1 grants 5 stars, and the stars left are that budget minus the sum of each
 * skill's spent cost. Persistence stores each skill under its id as a string.
 */
using System;
using System.Collections;

[Serializable]
public class MetaHeroSkillGroup
{
	public VectorFlash<MetaHeroSkill> metaSkills;
	
	Hashtable objData;
	public MetaHeroSkillGroup()
	{
		metaSkills = new VectorFlash<MetaHeroSkill>();
		
		objData = new Hashtable();
		
		//I COULD MANUALLY FILL THIS BUT LATER ADDING MORE CHUNKS WOULD BE NEETS O DO IT OVER AND OVER
		for (int i = 0; i < ModelSkillEnum.getNum(); i ++)
		{
			// Skills are pushed in id order, so position i holds skill id i, which
			// getSkillFromModel depends on.
			ModelSkill model = ModelSkillEnum.getFromId(i);
			MetaHeroSkill metaSkill = new MetaHeroSkill(model);
			
			metaSkills.push(metaSkill);
		}
	}
	
	virtual public void clear()
	{
		for (int i = 0; i < metaSkills.length; i ++)
		{
			MetaHeroSkill metaSkill = metaSkills[i];
			metaSkill.clear();
		}
	}
	
	virtual public Hashtable encode()
	{
		for (int i = 0; i < metaSkills.length; i ++)
		{
			MetaHeroSkill metaSkill = metaSkills[i];
			
			objData[metaSkill.modelSkill.id + ""] = metaSkill.encode();
		}
		
		return objData;
	}
	
	virtual public void decode(Hashtable obj)
	{
		// A null table leaves every skill's level as it was.
		if (obj == null) return;
		
		for (int i = 0; i < metaSkills.length; i ++)
		{
			MetaHeroSkill metaSkill = metaSkills[i];
			
			metaSkill.decode((Hashtable)obj[metaSkill.modelSkill.id + ""]);
		}
	}
	
	virtual public MetaHeroSkill getSkillFromModel(ModelSkill model)
	{
		return metaSkills[model.id];
	}

	virtual public int getTotalStarsSpent()
	{
		int starsSpent = 0;

		for (int i = 0; i < metaSkills.length; i ++)
		{
			MetaHeroSkill metaSkill = metaSkills[i];
			starsSpent += metaSkill.starsSpentTotal;
		}
		return starsSpent;
	}

	virtual public bool hasSkillYouCanBuy
	{
		get
		{
			for (int i = 0; i < metaSkills.length; i ++)
			{
				MetaHeroSkill metaSkill = metaSkills[i];

				if (metaSkill.isLocked) continue;
				if (metaSkill.isMaxed) continue;
				if (metaSkill.getCostNextLvl() <= getTotalStarsLeft()) return true;
			}
			return false;
		}
	}

	virtual public int getStarsGainedOnLvl(int lvl)
	{
		if (lvl <= 1) return 0;
		
		return 5;
	}
	
	virtual public int getTotalStarsToDistributeOnLvl(int lvl)
	{
		int totalStars = 0;

		// Starts at 2 because level 1 grants nothing, so hero level 4 gives 5 + 5 + 5 = 15 stars.
		for (int i = 2; i <= lvl; i ++)
		{
			totalStars += getStarsGainedOnLvl(i);
		}

		return totalStars;
	}
	
	virtual public int getTotalStarsToDistribute()
	{
		int lvl = MetaGameProgress.instance.metaHero.level.crntLevel;

		return getTotalStarsToDistributeOnLvl(lvl);
	}
	
	virtual public int getTotalStarsLeft()
	{
		int lvl = MetaGameProgress.instance.metaHero.level.crntLevel;

		// With the hero at level 4 and only SKILL_4_FLYER bought to lvl 3, this returns 15 - 5 =
		// 10.
		return getTotalStarsToDistributeOnLvl(lvl) - getTotalStarsSpent();
	}
}
