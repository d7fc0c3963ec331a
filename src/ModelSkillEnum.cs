/*
 * Registers ten skills in ALL with ids 0 to 9 in declaration order, each carrying the hero level
 * that unlocks it. getFromId searches ALL and falls back to NULL, and hasSkillUnlockedAtLvl
 * reports whether any skill unlocks at a given level.
 */
using System;

[Serializable]
public class ModelSkillEnum
{
	static int _id = 0;
	static public VectorFlash<ModelSkill> ALL = new VectorFlash<ModelSkill>();
	static public ModelSkill NULL = new ModelSkill(-1, -1, -1, "", "");

	/// <summary>
	/// Like NULL, it has id -1 and is built without create, so it is left out of ALL, out of getNum
	/// and out of the MetaHeroSkillGroup list.
	/// </summary>
	static public ModelSkill SKILL_LOCKED = new ModelSkill(
		-1,
		11,
		1,
		"VIP Top Secret",
		"Here lies something you can't see yet...  maybe it's a boat?"
	);

//THE PROGRESSION ON THE LEVELS IS THIS: 
//		1 = 3
//		2 = 3
//		3 = 4
//		4 = 4
//		5 = 5
//		6 = 5
//		7 = 7
	static public ModelSkill SKILL_1_BOUNCE = create(_id++, 1, 7,
		"Make it Bounce!",
		"Bounce higher and further when hitting the ground."
	);
	
	/// <summary>
	/// Unlocks at hero level 13, so with the hero at level 12 MetaHeroSkill.isLocked is true for
	/// it.
	/// </summary>
	static public ModelSkill SKILL_2_SPEED = create(_id++, 2, 13,
		"On fire!",
		"Increases gliding speed, zoom zoom!"
	);
	
	static public ModelSkill SKILL_3_GRAVITY = create(_id++, 3, 19,
		"Bizaro Gravity",
		"Mess with the laws of gravity, Newton unapproved."
	);





	//THE PROGRESSION ON THE LEVELS IS THIS: 
//		1 = 1
//		2 = 2
//		3 = 2
//		4 = 3
//		5 = 3
//		6 = 4
//		7 = 5
	static public ModelSkill SKILL_4_FLYER = create(_id++, 4, 1,
		"Batties",
		"Increases the bouncing when landing on Batties."
	);
	
	static public ModelSkill SKILL_5_BLOB = create(_id++, 5, 1,
		"Blobert",
		"Reduces how often icky Blobert will show his stupid face."
	);
	
	static public ModelSkill SKILL_6_VINE = create(_id++, 6, 1,
		"Vinecent",
		"Increases the power of Vinecent's thorns, the hurt is so good."
	);
	
	static public ModelSkill SKILL_7_RUNNER = create(_id++, 7, 1,
		"Run Swanson",
		"Thickens Run's skin, improving how far you'll bounce off him."
	);






	//THE PROGRESSION ON THE LEVELS IS THIS: 
//		1 = 2
//		2 = 3
//		3 = 3
//		4 = 3
//		5 = 4
//		6 = 4
//		7 = 5
	static public ModelSkill SKILL_8_CANNON = create(_id++, 8, 1,
		"Cannonball!",
		"Improves your cannonball form. Do not use at pool parties."
	);
	
	static public ModelSkill SKILL_9_BIGFLYER = create(_id++, 9, 1,
		"Bat-gang",
		"Increases Battie's social skills, making them gang-up more often."
	);
	
	static public ModelSkill SKILL_10_ROBOT = create(_id++, 10, 1,
		"Domo Arigato",
		"When out in its natural element, Roboto will toss you further away."
	);




	static public ModelSkill create(int id, int frame, int lvl, string name, string desc)
	{
		ModelSkill model = new ModelSkill(id, frame, lvl, name, desc);

		ALL.push(model);
		return model;
	}

	static public ModelSkill getFromId(int id)
	{
		for (int i = 0; i < ALL.length; i++)
		{
			ModelSkill model = ALL[i];
			if (id == model.id) {
				return model;
			}
		}

		return NULL;
	}

	/// <summary>
	/// Returns the count of create calls, which is 10; MetaHeroSkillGroup uses it to build its
	/// skill list.
	/// </summary>
	static public int getNum()
	{
		return _id;
	}
	/// <summary>
	/// Tests for equality, not for at-or-below: lvl 7, 13 or 19 gives true, as does 1 for skills 4
	/// to 10, while 8 gives false.
	/// </summary>
	static public bool hasSkillUnlockedAtLvl(int lvl)
	{
		for (int i = 0; i < ALL.length; i++)
		{
			ModelSkill model = ALL[i];
			if (model.lvlUnlocked == lvl) {
				return true;
			}
		}
		return false;
	}
}
