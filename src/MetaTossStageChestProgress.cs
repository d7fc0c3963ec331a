/*
 * Saves whether one stage chest has been collected, next to the chest model that holds its
 * distance; encode and decode carry only gotChest.
 */
using System;
using System.Collections;
[System.Serializable]
public class MetaTossStageChestProgress
{
	public bool gotChest;
	public ModelStageChest modelChest;
	
	private Hashtable objData;
	
	public MetaTossStageChestProgress(ModelStageChest pModelChest)
	{
		objData = new Hashtable();
		modelChest = pModelChest;
	}
	
	public virtual void clear()
	{
		gotChest = false;
	}
	
	public virtual Hashtable encode()
	{
		objData["gotChest"] = gotChest;
		return objData;
	}
	
	public virtual void decode(Hashtable o)
	{
		gotChest = Convert.ToBoolean(o["gotChest"]);
	}
	
}
