/*
 * Static description of one contraption: its three stat models, its purchase cost, its animation
 * ids and a monster-in-animation flag. The progress classes read the cost and the stat models; the
 * constructor only copies its arguments.
 */
using System;
[System.Serializable]
public class ModelContraption : ModelBase
{
	public ModelContraptionStats modelPower;
	public ModelContraptionStats modelSmash;
	public ModelContraptionStats modelPrecision;
	/// <summary>
	/// Compared against gold in MetaContraptionProgress.hasEnoughMoneyToBuy.
	/// </summary>
	public int cost;
	
	public int idleAnimId;
	public int loadAnimId;
	public int loadedAnimId;
	public int fireAnimId;
	public int fireMaxAnimId;
	public bool monsterIsInAnim;
	
	public ModelContraption(int pId, ModelContraptionStats power, ModelContraptionStats smash, ModelContraptionStats precision, int pCost, int pIdleAnimId, int pLoadAnimId, int pLoadedAnimId, int pFireAnimId, int pFireMaxAnimId, bool pMonsterIsInAnim) : base(pId)
	{
		modelPower = power;
		modelSmash = smash;
		modelPrecision = precision;
		cost = pCost;
		idleAnimId = pIdleAnimId;
		loadAnimId = pLoadAnimId;
		loadedAnimId = pLoadedAnimId;
		fireAnimId = pFireAnimId;
		fireMaxAnimId = pFireMaxAnimId;
		monsterIsInAnim = pMonsterIsInAnim;
	}
}
