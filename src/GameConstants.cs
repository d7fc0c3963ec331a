/*
 * Holds static tuning numbers for enemies, cash rewards and hero levels, all marked NonSerialized.
 * The hero level table is built once, by constructHeroLVL, when the class initialises its static
 * fields.
 */
using System;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class GameConstants
{
	[NonSerialized]
	public static Array HERO_LVL = constructHeroLVL();

	/// <summary>
	/// This field and ENEMY_CEZAR_RATE have no initialiser, so they start at 0.
	/// </summary>
	[NonSerialized]
	public static float ENEMY_BEE_VX_BONUS;

	[NonSerialized]
	public static float ENEMY_BEE_VY_BONUS = 25f;

	[NonSerialized]
	public static float ENEMY_ELDEMEXER_VX_BONUS = 80f;

	[NonSerialized]
	public static float ENEMY_ELDEMEXER_VY_BONUS = 50f;

	[NonSerialized]
	public static float ENEMY_MECHCOMM_VX_BONUS = 100f;

	[NonSerialized]
	public static float ENEMY_MECHCOMM_VY_BONUS = 50f;

	[NonSerialized]
	public static float ENEMY_MINE_VX_BONUS = 15f;

	[NonSerialized]
	public static float ENEMY_MINE_VY_BONUS = 50f;

	[NonSerialized]
	public static float ENEMY_SPIDER_VX_BONUS = 10f;

	[NonSerialized]
	public static float ENEMY_SPIDER_VY_BONUS = 10f;

	[NonSerialized]
	public static float ENEMY_CANON_FORCE_BONUS = 50f;

	[NonSerialized]
	public static float ENEMY_BEE_RATE = 22f;

	[NonSerialized]
	public static float ENEMY_ELDEMEXER_RATE = 3f;

	[NonSerialized]
	public static float ENEMY_BLOB_RATE = 4f;

	[NonSerialized]
	public static float ENEMY_CANON_RATE = 5f;

	[NonSerialized]
	public static float ENEMY_CEZAR_RATE;

	[NonSerialized]
	public static float ENEMY_COIN_RATE = 15f;

	[NonSerialized]
	public static float ENEMY_MECHCOMM_RATE = 4f;

	[NonSerialized]
	public static float ENEMY_MINE_RATE = 8f;

	[NonSerialized]
	public static float ENEMY_SPIDER_RATE = 11f;

	[NonSerialized]
	public static float FLYING_CURRENCY_CASH_1 = 10f;

	[NonSerialized]
	public static float FLYING_CURRENCY_CASH_2 = 50f;

	[NonSerialized]
	public static float FLYING_CURRENCY_CASH_3 = 200f;

	[NonSerialized]
	public static float FLYING_CURRENCY_CASH_4 = 500f;

	[NonSerialized]
	public static float FLYER_CASH = 2f;

	[NonSerialized]
	public static float RUNNER_CASH = 10f;

	[NonSerialized]
	public static float CLOSE_CALL_CASH_1 = 2000f;

	[NonSerialized]
	public static float CLOSE_CALL_CASH_2 = 4000f;

	[NonSerialized]
	public static float CLOSE_CALL_CASH_3 = 8000f;

	/// <summary>
	/// Thirty hero level thresholds. For example, levels 0 to 3 give 0, 40, 80 and 120; from 4 on
	/// it is (1.5·i² − i)·20, so level 4 gives 400 and level 10 gives 2800.
	/// </summary>
	public static Array constructHeroLVL()
	{
		Array array = new Array();
		// The index is the level. The last entry, level 29, is (29·43.5 − 29)·20 = 24650.
		for (int i = 0; i < 30; i++)
		{
			// The linear part ends at 120 for level 3, and the formula jumps to 400 at level 4.
			if (i < 4)
			{
				// An int is pushed here but a float is pushed below, so the Array holds both
				// numeric types.
				array.push(i * 40);
			}
			else
			{
				array.push((i * (i * 1.5f) - i) * 20f);
			}
		}
		return array;
	}
}
