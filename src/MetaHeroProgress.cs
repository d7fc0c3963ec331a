/*
 * Holds the hero's saved level and skill group and converts them to and from a Hashtable. The
 * skill part is delegated to MetaHeroSkillGroup under the "skills" key, so encode and decode must
 * keep the same keys.
 */
using System;
using System.Collections;

[Serializable]
public class MetaHeroProgress
{
	public MetaUpgrade level;
	public MetaHeroSkillGroup metaHeroSkills;
	
	/// <summary>
	/// Created once and refilled by every encode call, so each call returns this same Hashtable
	/// instance.
	/// </summary>
	Hashtable objData;
	public MetaHeroProgress()
	{
		objData = new Hashtable();
		
		level = new MetaUpgrade(GameConstants.HERO_LVL);
		metaHeroSkills = new MetaHeroSkillGroup();
	}

	virtual public void clear()
	{
		level.value = 0;
		metaHeroSkills.clear();
	}
	
	virtual public Hashtable encode()
	{
		objData["level"] = level.value;
		objData["skills"] = metaHeroSkills.encode();

		return objData;
	}
	
	virtual public void decode(Hashtable obj)
	{
		int savedLevel = (int)obj["level"];

		level.value = savedLevel;
		
		UnityEngine.Debug.Log(savedLevel + "/" + obj.ToString());

		metaHeroSkills.decode((Hashtable)obj["skills"]);
	}

	virtual public string levelStr
	{
		get { return Utils.PutZero(level.crntLevel, 2); }
	}
}
