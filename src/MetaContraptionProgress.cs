/*
 * Tracks a player's saved state for one contraption: whether it is owned, plus three stat progress
 * objects built from the model's power, smash and precision stats. encode and decode hand each
 * stat object its own sub-table under fixed keys, so the key names must match between the two
 * methods. The purchase checks read gold and the selected contraption from
 * MetaGameProgress.instance.
 */
using System;
using System.Collections;

[System.Serializable]
public class MetaContraptionProgress
{
	[System.NonSerialized]
	public ModelContraption modelContraption;
	public MetaContraptionStatsProgress metaStatsPower;
	public MetaContraptionStatsProgress metaStatsSmash;
	public MetaContraptionStatsProgress metaStatsPrecision;
	public bool isOwned;
	
	/// <summary>
	/// Reused by every encode call, so each call returns the same table object and overwrites its
	/// contents.
	/// </summary>
	private Hashtable objData;
	
	public MetaContraptionProgress(ModelContraption model)
	{
		objData = new Hashtable();
		modelContraption = model;
		metaStatsPower = new MetaContraptionStatsProgress(model.modelPower);
		metaStatsSmash = new MetaContraptionStatsProgress(model.modelSmash);
		metaStatsPrecision = new MetaContraptionStatsProgress(model.modelPrecision);
		isOwned = false;
	}
	
	public virtual void clear()
	{
		metaStatsPower.clear();
		metaStatsSmash.clear();
		metaStatsPrecision.clear();
		isOwned = false;
	}
	
	public virtual object encode()
	{
		objData["metaStatsPower"] = metaStatsPower.encode();
		objData["metaStatsSmash"] = metaStatsSmash.encode();
		objData["metaStatsPrecision"] = metaStatsPrecision.encode();
		objData["isOwned"] = isOwned;
		return objData;
	}
	
	public virtual void decode(Hashtable obj)
	{
		metaStatsPower.decode((Hashtable)obj["metaStatsPower"]);
		metaStatsSmash.decode((Hashtable)obj["metaStatsSmash"]);
		metaStatsPrecision.decode((Hashtable)obj["metaStatsPrecision"]);
		isOwned = Convert.ToBoolean(obj["isOwned"]);
	}
	
	///////////////////////////////////////////////////////////
	///  GET VALUES
	///////////////////////////////////////////////////////////
	
	// is selected?
	public virtual bool isSelected
	{
		get{ return (MetaGameProgress.instance.metaWorkShop.metaContraptionUsed == this); }
	}
	
	public virtual bool hasStuffYouCanBuy
	{
		get
		{
			if (!isOwned)
				return hasEnoughMoneyToBuy;
			// Once the contraption is owned, buying means upgrading: true if any one of the three
			// stats is affordable and not maxed.
			return (metaStatsPower.hasEnoughMoneyToUpgrade ||  metaStatsSmash.hasEnoughMoneyToUpgrade || metaStatsPrecision.hasEnoughMoneyToUpgrade);
		}
	}
	
	public virtual bool hasEnoughMoneyToBuy
	{
		get{ return MetaGameProgress.instance.metaWorkShop.gold.value >= modelContraption.cost; }
	}
}
