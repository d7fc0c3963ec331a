/*
 * Builds a fixed table of stage chests, each with a distance, a gold reward and two animation
 * quote ids, and registers them in a static list. Each chest goes through create, which takes its
 * id from the running counter and appends it to ALL in declaration order. getFromId and getNum
 * then read that list and counter. The NULL sentinel is built with the constructor, so it is never
 * counted or listed.
 */
using System;

[Serializable]
public class ModelStageChestEnum
{
	/// <summary>
	/// Advanced once per create call through the _id++ argument, so ids run 0 to 5 for the six
	/// chests.
	/// </summary>
	static int _id = 0;
	/// <summary>
	/// Static fields initialize in text order, so ALL must stay above the chest fields or create
	/// would push into null.
	/// </summary>
	static public VectorFlash<ModelStageChest> ALL = new VectorFlash<ModelStageChest>();
	/// <summary>
	/// Sentinel sits at int.MaxValue distance with no gold, so a distance check never reaches it.
	/// </summary>
	static public ModelStageChest NULL = new ModelStageChest(-1, int.MaxValue, 0, -1, -1);

	/// <summary>
	/// Arguments are id, distance, gold, intro quote and hit quote; distances and gold both rise in
	/// declaration order.
	/// </summary>
	static public ModelStageChest CHEST_0 = create(_id++, 85000, 10000,
	                                                                AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_0, 
	                                                                AnimationFactory.ID_FX_CHEST_QUOTE_HIT_0
	);

	static public ModelStageChest CHEST_1 = create(_id++, 227000, 20000,
	                                                                AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_1, 
	                                                                AnimationFactory.ID_FX_CHEST_QUOTE_HIT_1
	);
	
	static public ModelStageChest CHEST_2 = create(_id++, 525500, 45000,
	                                                                AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_2, 
	                                                                AnimationFactory.ID_FX_CHEST_QUOTE_HIT_2
	);
	
	static public ModelStageChest CHEST_3 = create(_id++, 670000, 80000,
	                                                                AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_3, 
	                                                                AnimationFactory.ID_FX_CHEST_QUOTE_HIT_3
	);
	
	static public ModelStageChest CHEST_4 = create(_id++, 1400000, 115000,
	                                               AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_4, 
	                                               AnimationFactory.ID_FX_CHEST_QUOTE_HIT_4
	);
	
	static public ModelStageChest CHEST_5 = create(_id++, 2200000, 175000,
	                                               AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_5, 
	                                               AnimationFactory.ID_FX_CHEST_QUOTE_HIT_5
	);

	static public ModelStageChest create(int id, int distance, int gold, int quoteIntro, int quoteOnHit)
	{
		ModelStageChest model = new ModelStageChest(id, distance, gold, quoteIntro, quoteOnHit);
		
		// Appending in declaration order keeps ALL[i].id equal to i, e.g. ALL[2] is CHEST_2.
		ALL.push(model);
		return model;
	}
	
	/// <summary>
	/// Returns NULL rather than throwing when the id is unknown.
	/// </summary>
	static public ModelStageChest getFromId(int id)
	{
		for (int i = 0; i < ALL.length; i++)
		{
			ModelStageChest model = ALL[i];
			if (id == model.id) {
				return model;
			}
		}
		
		return NULL;
	}

	static public int getNum()
	{
		// Counts only create calls, so it returns 6 here and excludes NULL.
		return _id;
	}
}
