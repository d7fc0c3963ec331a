/*
 * Holds the upgrade level of one contraption stat and maps it onto the stat model's value and cost
 * tables; encode and decode save only the level number.
 */
using System;
using System.Collections;
[System.Serializable]
public class MetaContraptionStatsProgress
{
	[System.NonSerialized]
	public ModelContraptionStats modelStats;
	public MetaUpgrade lvl;
	
	private Hashtable objData;
	
	public MetaContraptionStatsProgress(ModelContraptionStats pModelStats)
	{
		objData = new Hashtable();
		modelStats = pModelStats;
		
		lvl = new MetaUpgrade(modelStats.cost);
	}
	
	public virtual void clear()
	{
		lvl.value = 0;
	}
	
	public virtual object encode()
	{
		objData["lvl"] = lvl.value;
		return objData;
	}
	
	public virtual void decode(Hashtable obj)
	{
		lvl.value = Convert.ToInt32(obj["lvl"]);
	}
	
	///////////////////////////////////////////////////////////
	///  GET VALUES
	///////////////////////////////////////////////////////////
	
	public virtual int getCrntPts()
	{
		// Reads the value table one entry behind the cost lookup in getCostNextLvl: at crntLevel 2
		// this reads value index 1, and the next cost reads index 2.
		return modelStats.getValueAtLvl(lvl.crntLevel - 1);
	}
	
	public virtual int getCostNextLvl()
	{
		return modelStats.getCostAtLvl(lvl.crntLevel);
	}

	public virtual bool hasEnoughMoneyToUpgrade
	{
		get
		{
			if (lvl.isMaxed)
				return false;
			return (MetaGameProgress.instance.metaWorkShop.gold.value >= getCostNextLvl());
		}
	} 
}
