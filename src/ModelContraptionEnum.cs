/*
 * Registers five contraption models in a static list, each built from its power, smash and
 * precision stats, a cost value, five animation ids and a flag. getFromId scans that list and
 * falls back to NULL. Field initializers run top to bottom, so _id and ALL must stay above the
 * create calls, or the first push would hit a null list.
 */
using System;

[Serializable]
public class ModelContraptionEnum
{
	static int _id = 0;
	static public VectorFlash<ModelContraption> ALL = new VectorFlash<ModelContraption>();
	/// <summary>
	/// Built with the constructor rather than create, so it never enters ALL and does not advance
	/// _id.
	/// </summary>
	static public ModelContraption NULL = new ModelContraption(-1, ModelContraptionStatsEnum.NULL, ModelContraptionStatsEnum.NULL, ModelContraptionStatsEnum.NULL, -1, -1, -1, -1, -1, -1, false);


	/// <summary>
	/// Each _id++ hands out the next id, so CONT_1 to CONT_5 get ids 0 to 4 and GetNum returns 5.
	/// Reading ModelContraptionStatsEnum here runs that class's own static setup first.
	/// </summary>
	static public ModelContraption CONT_1 = create(_id++, ModelContraptionStatsEnum.CONT_1_POWER, ModelContraptionStatsEnum.CONT_1_SMASH, ModelContraptionStatsEnum.CONT_1_PRECISION, 0, AnimationFactory.ID_CONTRAPTION_1_IDLE, AnimationFactory.ID_CONTRAPTION_1_LOAD, AnimationFactory.ID_CONTRAPTION_1_LOADED, AnimationFactory.ID_CONTRAPTION_1_FIRE, AnimationFactory.ID_CONTRAPTION_1_FIREMAX, true);
	static public ModelContraption CONT_2 = create(_id++, ModelContraptionStatsEnum.CONT_2_POWER, ModelContraptionStatsEnum.CONT_2_SMASH, ModelContraptionStatsEnum.CONT_2_PRECISION, 125000, AnimationFactory.ID_CONTRAPTION_2_IDLE, AnimationFactory.ID_CONTRAPTION_2_LOAD, AnimationFactory.ID_CONTRAPTION_2_LOADED, AnimationFactory.ID_CONTRAPTION_2_FIRE, AnimationFactory.ID_CONTRAPTION_2_FIREMAX, true);
	static public ModelContraption CONT_3 = create(_id++, ModelContraptionStatsEnum.CONT_3_POWER, ModelContraptionStatsEnum.CONT_3_SMASH, ModelContraptionStatsEnum.CONT_3_PRECISION, 350000, AnimationFactory.ID_CONTRAPTION_3_IDLE, AnimationFactory.ID_CONTRAPTION_3_LOAD, AnimationFactory.ID_CONTRAPTION_3_LOADED, AnimationFactory.ID_CONTRAPTION_3_FIRE, AnimationFactory.ID_CONTRAPTION_3_FIREMAX, true);
	static public ModelContraption CONT_4 = create(_id++, ModelContraptionStatsEnum.CONT_4_POWER, ModelContraptionStatsEnum.CONT_4_SMASH, ModelContraptionStatsEnum.CONT_4_PRECISION, 600000, AnimationFactory.ID_CONTRAPTION_4_IDLE, AnimationFactory.ID_CONTRAPTION_4_LOAD, AnimationFactory.ID_CONTRAPTION_4_LOADED, AnimationFactory.ID_CONTRAPTION_4_FIRE, AnimationFactory.ID_CONTRAPTION_4_FIREMAX, true);
	static public ModelContraption CONT_5 = create(_id++, ModelContraptionStatsEnum.CONT_5_POWER, ModelContraptionStatsEnum.CONT_5_SMASH, ModelContraptionStatsEnum.CONT_5_PRECISION, 1000000, AnimationFactory.ID_CONTRAPTION_5_IDLE, AnimationFactory.ID_CONTRAPTION_5_LOAD, AnimationFactory.ID_CONTRAPTION_5_LOADED, AnimationFactory.ID_CONTRAPTION_5_FIRE, AnimationFactory.ID_CONTRAPTION_5_FIREMAX, true);



	static public ModelContraption create(int id, ModelContraptionStats power, ModelContraptionStats smash, ModelContraptionStats precision, int cost, int idle, int load, int loaded, int fire, int fireMax, bool monsterInAnim )
	{
		ModelContraption model = new ModelContraption(id, power, smash, precision, cost, idle, load, loaded, fire, fireMax, monsterInAnim);

		ALL.push(model);
		return model;
	}

	/// <summary>
	/// Matches on id rather than on position; an unknown id such as 7 returns NULL instead of
	/// throwing.
	/// </summary>
	static public ModelContraption getFromId(int id)
	{
		for (int i = 0; i < ALL.length; i++)
		{
			ModelContraption model = ALL[i];
			if (id == model.id) {
				return model;
			}
		}

		return NULL;
	}

	static public int GetNum()
	{
		return _id;
	}
}
