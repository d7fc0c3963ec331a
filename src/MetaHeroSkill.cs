/*
 * Tracks one skill's bought level, from 0 to 7, against its ModelSkill and prices each level in
 * stars from a table chosen by skill id. Locking and affordability are read from the hero progress
 * held by the MetaGameProgress singleton.
 */
using System;
using System.Collections;

[Serializable]
public class MetaHeroSkill
{
	public ModelSkill modelSkill;
	public int lvl;

	Hashtable objData;
	public MetaHeroSkill(ModelSkill pModelSkill)
	{
		objData = new Hashtable();
		
		modelSkill = pModelSkill;
		
		lvl = 0;
	}
	
	virtual public void clear()
	{
		lvl = 0;
	}

	virtual public Hashtable encode()
	{
		objData["lvl"] = lvl;

		return objData;
	}
	
	virtual public void decode(Hashtable obj)
	{
		lvl = (int)obj["lvl"];
	}

	virtual public bool isLocked
	{
		get
		{
			return MetaGameProgress.instance.metaHero.level.crntLevel < modelSkill.lvlUnlocked;
		}
	}

	/// <summary>
	/// At lvl 7 this asks for level 8 and gets 0, so callers check isMaxed first.
	/// </summary>
	virtual public int getCostNextLvl()
	{
		return getLvlCost(lvl + 1);
	}

	/// <summary>
	/// Costs come from three fixed tables keyed by skill group, and any level outside 1..7 or any
	/// id in none of the groups yields 0. For example, SKILL_2_SPEED at level 3 returns 4.
	/// </summary>
	virtual public int getLvlCost(int pLvl)
	{
		int id = modelSkill.id;

		if ( id == ModelSkillEnum.SKILL_1_BOUNCE.id ||
			id == ModelSkillEnum.SKILL_2_SPEED.id ||
			id == ModelSkillEnum.SKILL_3_GRAVITY.id)
		{
			switch (pLvl)
			{
			case 1: return 3;
			case 2: return 3;
			case 3: return 4;
			case 4: return 4;
			case 5: return 5;
			case 6: return 5;
			case 7: return 7;
			}
		}
		else if ( id == ModelSkillEnum.SKILL_4_FLYER.id ||
			     id == ModelSkillEnum.SKILL_5_BLOB.id ||
			     id == ModelSkillEnum.SKILL_6_VINE.id ||
			     id == ModelSkillEnum.SKILL_7_RUNNER.id)
		{
			switch (pLvl)
			{
			case 1: return 1;
			case 2: return 2;
			case 3: return 2;
			case 4: return 3;
			case 5: return 3;
			case 6: return 4;
			case 7: return 5;
			}
		}
		else if ( id == ModelSkillEnum.SKILL_8_CANNON.id ||
			     id == ModelSkillEnum.SKILL_9_BIGFLYER.id ||
			     id == ModelSkillEnum.SKILL_10_ROBOT.id)
		{
			switch (pLvl)
			{
			case 1: return 2;
			case 2: return 3;
			case 3: return 3;
			case 4: return 3;
			case 5: return 4;
			case 6: return 4;
			case 7: return 5;
			}
		}

		return 0;
	}

	virtual public bool isMaxed
	{
		get
		{
			return lvl >= 7;
		}
	}

	/// <summary>
	/// Sums the cost of every level bought so far; SKILL_4_FLYER at lvl 3 gives 1 + 2 + 2 = 5.
	/// </summary>
	virtual public int starsSpentTotal
	{
		get
		{
			int starsSpent = 0;
			for (int i = 1; i <= lvl; i++) starsSpent += getLvlCost(i);
			return starsSpent;
		}
	}

	virtual public bool haveEnoughStarsToUpgrade
	{
		get
		{
			return MetaGameProgress.instance.metaHero.metaHeroSkills.getTotalStarsLeft() >= getCostNextLvl();
		}
	}
}
