/*
 * Owns the gold balance, one progress object per contraption model (created in id order from 0)
 * and the selected contraption. The constructor and clear both select contraption 0 and mark it
 * owned. encode writes each contraption under its id as a string key and saves the selected id.
 * decode reads that id back as a list index, so each id must equal its position in the list.
 */
using System;
using System.Collections;
[System.Serializable]
public class MetaWorkshop
{
	public SecureNumber gold;
	public VectorFlash<MetaContraptionProgress> metaContraptions;
	
	public MetaContraptionProgress metaContraptionUsed;
	
	/// <summary>
	/// Reused by encode; each call overwrites this same table and returns it.
	/// </summary>
	private Hashtable objData;
	
	public MetaWorkshop()
	{
		gold = new SecureNumber();
		metaContraptions = new VectorFlash<MetaContraptionProgress>();
		objData = new Hashtable();
		
		for (int i = 0; i < ModelContraptionEnum.GetNum(); i++)
		{
			ModelContraption model = ModelContraptionEnum.getFromId(i);
			MetaContraptionProgress c = new MetaContraptionProgress(model);
			metaContraptions.push(c);
		}
		
		// select the first contraption as the default one
		metaContraptionUsed = metaContraptions[0];
		metaContraptionUsed.isOwned = true;
	}
	
	// clear!
	public virtual void clear()
	{
		for (int i = 0; i < metaContraptions.length; i++)
		{
			MetaContraptionProgress c = metaContraptions[i];
			c.clear();
		}
		metaContraptionUsed = metaContraptions[0];
		metaContraptionUsed.isOwned = true;
		
		gold.value = 0;
	}
	
	public virtual object encode()
	{
		for (int i = 0; i < metaContraptions.length; i++)
		{
			MetaContraptionProgress meta = metaContraptions[i];
			objData[meta.modelContraption.id + string.Empty] = meta.encode();
		}
		objData["metaContraptionUsed"] = metaContraptionUsed.modelContraption.id;
		objData["gold"] = gold.value;
		return objData;
	}
	
	public virtual void decode(Hashtable obj)
	{
		for (int i = 0; i < metaContraptions.length; i++)
		{
			MetaContraptionProgress meta = metaContraptions[i];
			meta.decode((Hashtable)obj[meta.modelContraption.id + string.Empty]);
		}
		
		// A missing key converts to 0, which selects the first contraption.
		int indexContraptionUsed = Convert.ToInt32(obj["metaContraptionUsed"]);
		metaContraptionUsed = metaContraptions[indexContraptionUsed];
		
		gold.value = Convert.ToSingle(obj["gold"]);
	}	
	
	///////////////////////////////////////////////////////////
	///  GET VALUES
	///////////////////////////////////////////////////////////
	
	public virtual bool hasStuffYouCanBuy{
		get{
			for (int i = 0; i < metaContraptions.length; i++)
			{
				MetaContraptionProgress meta = metaContraptions[i];
				// An unowned contraption that the gold can buy counts first; otherwise the answer
				// comes from the selected contraption, which checks its own upgrades.
				if ((meta.isOwned == false) && (meta.hasEnoughMoneyToBuy))
					return true;
			}
			return metaContraptionUsed.hasStuffYouCanBuy;
		}
	}
	
	public virtual int getMetaContraptionIndex()
	{
		return metaContraptionUsed.modelContraption.id;
	}
}
