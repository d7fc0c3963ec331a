/*
 * Defines three lists of asset types, one per stat kind, and fifteen stat models, three per
 * contraption. Each model has a three-entry cost array and value array indexed by level 0 to 2.
 * All power stats share assetPower, all precision stats share assetPrecision and all smash stats
 * share assetSmash. Models are registered in ALL through create and found again by getFromId,
 * which returns NULL for any id it lacks.
 */
using System;


[Serializable]
public class ModelContraptionStatsEnum
{
	/// <summary>
	/// These arrays sit above the create calls because static initializers run in order and those
	/// calls read them.
	/// </summary>
	static public UnityScript.Lang.Array assetPower = new Type[] {
		typeof(CONTRAPTION_1_ASSETFOOT),
		typeof(CONTRAPTION_2_ASSETRAMINGBULL),
		typeof(CONTRAPTION_3_ASSETBARREL),
		typeof(CONTRAPTION_4_ASSETGUN_CANON),

		typeof(CONTRAPTION_1_ASSETFOOT_MAX),
		typeof(CONTRAPTION_2_ASSETRAMINGBULL_MAX),

		typeof(CONTRAPTION_5_ASSETPOWER1),
		typeof(CONTRAPTION_5_ASSETPOWER2),
		typeof(CONTRAPTION_5_ASSETPOWER3)
	};
	
	static public UnityScript.Lang.Array assetSmash = new Type[]{
		typeof(CONTRAPTION_1_ASSETBASE),
		typeof(CONTRAPTION_2_ASSETBASE),
		typeof(CONTRAPTION_3_ASSETCATTERPILLAR),
		typeof(CONTRAPTION_4_ASSETWHEEL),

		typeof(CONTRAPTION_5_ASSETSMASH1)
	};
	
	static public UnityScript.Lang.Array assetPrecision = new Type[]{
		typeof(CONTRAPTION_1_ASSETBOBINE),
		typeof(CONTRAPTION_1_ASSETROPE),
		typeof(CONTRAPTION_2_ASSETWHEEL),
		typeof(CONTRAPTION_2_ASSETROPE),
		typeof(CONTRAPTION_3_ASSETBARRELRING),
		typeof(CONTRAPTION_4_ASSETNUCLEARPACK),

		typeof(CONTRAPTION_5_ASSETPRECISION)
	};

	static int _id = 0;
	static public VectorFlash<ModelContraptionStats> ALL = new VectorFlash<ModelContraptionStats>();
	/// <summary>
	/// Not added to ALL, and it carries null arrays; it is what getFromId returns when a lookup
	/// fails.
	/// </summary>
	static public ModelContraptionStats NULL = new ModelContraptionStats(-1, null, null, null);
	
	/// <summary>
	/// Ids follow declaration order, power then precision then smash, so CONT_1_POWER is 0,
	/// CONT_1_SMASH is 2 and CONT_5_SMASH is 14, which makes getNum return 15. The level-0 cost is
	/// 0 in every entry; for CONT_1_POWER, getCostAtLvl(1) is 25000 and getValueAtLvl(1) is 25.
	/// </summary>
	static public ModelContraptionStats CONT_1_POWER = create(_id++, new int[] { 0, 25000, 30000 }, new int[] { 15, 25, 30 }, assetPower);
	static public ModelContraptionStats CONT_1_PRECISION = create(_id++, new int[] { 0, 10000, 15000 }, new int[] { 13, 15, 17 }, assetPrecision);
	static public ModelContraptionStats CONT_1_SMASH = create(_id++, new int[] { 0, 20000, 25000 }, new int[] { 0, 1, 2 }, assetSmash);
	
	static public ModelContraptionStats CONT_2_POWER = create(_id++, new int[] { 0, 95000, 160000 }, new int[] { 25, 35, 45 }, assetPower);
	static public ModelContraptionStats CONT_2_PRECISION = create(_id++, new int[] { 0, 45000, 80000 }, new int[] { 12, 13, 15 }, assetPrecision);
	static public ModelContraptionStats CONT_2_SMASH = create(_id++, new int[] { 0, 75000, 125000 }, new int[] { 1, 2, 3 }, assetSmash);
	
	static public ModelContraptionStats CONT_3_POWER = create(_id++, new int[] { 0, 190000, 275000 }, new int[] { 40, 50, 60 }, assetPower);
	static public ModelContraptionStats CONT_3_PRECISION = create(_id++, new int[] { 0, 85000, 140000 }, new int[] { 10, 13, 15 }, assetPrecision);
	static public ModelContraptionStats CONT_3_SMASH = create(_id++, new int[] { 0, 150000, 215000 }, new int[] { 2, 3, 4 }, assetSmash);
	
	static public ModelContraptionStats CONT_4_POWER = create(_id++, new int[] { 0, 260000, 350500 }, new int[] { 55, 65, 75 }, assetPower);
	static public ModelContraptionStats CONT_4_PRECISION = create(_id++, new int[] { 0, 115000, 175000 }, new int[] { 10, 13, 15 }, assetPrecision);
	static public ModelContraptionStats CONT_4_SMASH = create(_id++, new int[] { 0, 200000, 275500 }, new int[] { 3, 4, 5 }, assetSmash);
	
	static public ModelContraptionStats CONT_5_POWER = create(_id++, new int[] { 0, 425000, 520000 }, new int[] { 70, 80, 90 }, assetPower);
	static public ModelContraptionStats CONT_5_PRECISION = create(_id++, new int[] { 0, 200000, 265000 }, new int[] { 10, 15, 20 }, assetPrecision);
	static public ModelContraptionStats CONT_5_SMASH = create(_id++, new int[] { 0, 325000, 400000 }, new int[] { 4, 5, 6 }, assetSmash);



	/// <summary>
	/// Pushes into ALL before returning, so every model made here can be reached through getFromId.
	/// </summary>
	static public ModelContraptionStats create(int id, UnityScript.Lang.Array cost, UnityScript.Lang.Array value, UnityScript.Lang.Array assets)
	{
		ModelContraptionStats model = new ModelContraptionStats(id, cost, value, assets);

		ALL.push(model);
		return model;
	}

	static public ModelContraptionStats getFromId(int id)
	{
		for (int i = 0; i < ALL.length; i++)
		{
			ModelContraptionStats model = ALL[i];
			if (id == model.id) {
				return model;
			}
		}

		return NULL;
	}
	
	static public int getNum()
	{
		return _id;
	}
}
