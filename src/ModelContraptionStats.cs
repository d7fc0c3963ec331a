/*
 * Holds one contraption stat's per-level cost and value arrays plus the asset types shared by its
 * stat kind. getCostAtLvl and getValueAtLvl index those arrays directly by level.
 */
using System;

[Serializable]
public class ModelContraptionStats : ModelBase
{
	public string name = string.Empty;
	public UnityScript.Lang.Array cost;
	public UnityScript.Lang.Array value;
	public UnityScript.Lang.Array assetsClasses;


	public ModelContraptionStats(int pId, UnityScript.Lang.Array pCost, UnityScript.Lang.Array pValue, UnityScript.Lang.Array pClasses) : base(pId)
	{
		cost = pCost;
		value = pValue;
		assetsClasses = pClasses;
	}

	virtual public int getCostAtLvl(int lvl)
	{
		return (int) cost[lvl];
	}

	virtual public int getValueAtLvl(int lvl)
	{
		return (int) value[lvl];
	}
}
