/*
 * Holds one stage's visited flag and its two chests. firstChestToGet picks the next uncollected
 * chest beyond a given distance. When there is none, it falls back to a single shared placeholder
 * chest that reads as collected.
 */
using System;
using System.Collections;
[System.Serializable]
public class MetaTossStageProgress
{
	/// <summary>
	/// Shared by every stage; each constructor sets its gotChest to true, so callers treat the
	/// fallback as nothing left to get.
	/// </summary>
	public static MetaTossStageChestProgress EMPTY_CHEST = new MetaTossStageChestProgress(ModelStageChestEnum.NULL);
	
	public ModelStage modelStage;
	public MetaTossStageChestProgress metaChest1;
	public MetaTossStageChestProgress metaChest2;
	
	public bool hasVisited;
	
	private Hashtable objData;

	public MetaTossStageProgress(ModelStage pModelStage)
	{
		objData = new Hashtable();
		modelStage = pModelStage;
		metaChest1 = new MetaTossStageChestProgress(modelStage.modelChest1);
		metaChest2 = new MetaTossStageChestProgress(modelStage.modelChest2);
		
		// set the empty chest to the collected chest
		EMPTY_CHEST.gotChest = true;
	}
	
	public virtual void clear()
	{
		metaChest1.clear();
		metaChest2.clear();
		hasVisited = false;
	}
	
	public virtual Hashtable encode()
	{
		objData["metaChest1"] = metaChest1.encode();
		objData["metaChest2"] = metaChest2.encode();
		objData["hasVisited"] = hasVisited;
		return objData;
	}
	
	public virtual void decode(Hashtable o)
	{
		metaChest1.decode((Hashtable)o["metaChest1"]);
		metaChest2.decode((Hashtable)o["metaChest2"]);
		hasVisited = Convert.ToBoolean(o["hasVisited"]);
	}
	
	///////////////////////////////////////////////////////////
	///  GET VALUES
	///////////////////////////////////////////////////////////
	
	public virtual MetaTossStageChestProgress firstChestToGet(int distance)
	{
		// Chest 1 is checked before chest 2. A chest counts only if it is uncollected and strictly
		// farther than distance; for example, a chest at 500 is skipped when distance is 500.
		return ((!metaChest1.gotChest) && (metaChest1.modelChest.distance > distance)) ? metaChest1 : 
			    ((!metaChest2.gotChest) && (metaChest2.modelChest.distance > distance)) ? metaChest2 :
			    EMPTY_CHEST;
	}
	
	public virtual bool isWater()
	{
		return (modelStage.id == ModelStageEnum.STAGE_3.id || modelStage.id == ModelStageEnum.STAGE_LAST_BOSS.id) ? true : false;
	}
}
