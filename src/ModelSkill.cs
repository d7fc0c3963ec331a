/*
 * Static description of one skill: the hero level that unlocks it, its display name and text, and
 * a frame number.
 */
using System;

[Serializable]
public class ModelSkill : ModelBase
{
	public int lvlUnlocked;
	public string name;
	public string desc;
	public int frame;

	public ModelSkill(int pId, int pFrame, int pLvlUnlocked, string pName, string pDesc) : base (pId)
	{
		lvlUnlocked = pLvlUnlocked;

		frame = pFrame;

		name = pName;
		desc = pDesc;
	}
}
