/*
 * Stores toss-mode progress: the best distance, a few one-time flags and three stage progress
 * objects. The stages' hasVisited flags choose the next distance goal, the chest stage and the
 * close-call cash tier. encode and decode cover bestDistance, the ever flags, the boss flag and
 * the stages, but not hasNewHighscore.
 */
using System;
using System.Collections;

[System.Serializable]
public class MetaTossProgress
{
	public int bestDistance;
	public bool hasNewHighscore;
	public bool everDidAPowerSmash;
	public bool everDidADash;
	public bool hasCompleteBossFight;
	
	public MetaTossStageProgress metaStage1;
	public MetaTossStageProgress metaStage2;
	public MetaTossStageProgress metaStage3;
	
	private Hashtable objData;
	
	public MetaTossProgress()
	{
		objData = new Hashtable();
		bestDistance = -1;
		hasNewHighscore = false;
		everDidAPowerSmash = false;
		hasCompleteBossFight = false;
		everDidADash = false;
		metaStage1 = new MetaTossStageProgress(ModelStageEnum.STAGE_1);
		metaStage2 = new MetaTossStageProgress(ModelStageEnum.STAGE_2);
		metaStage3 = new MetaTossStageProgress(ModelStageEnum.STAGE_3);
		// Stage 1 starts out visited; clear repeats this, while decode replaces it with the saved
		// flag.
		metaStage1.hasVisited = true;
	}
	
	public virtual void setNewScore(int score)
	{
		// The test is strictly greater, so equalling the best does not flag a new highscore; any
		// score of 0 or more beats the initial -1.
		if (score > bestDistance)
		{
			bestDistance = score;
			hasNewHighscore = true;
		}
	}
	
	public virtual void clear()
	{
		bestDistance = -1;
		everDidAPowerSmash = false;
		hasCompleteBossFight = false;
		everDidADash = false;
		metaStage1.clear();
		metaStage2.clear();
		metaStage3.clear();
		metaStage1.hasVisited = true;
	}
	
	public virtual bool firstTimePlaying
	{
		get{ return bestDistance == -1; }
	}
	
	public virtual Hashtable encode()
	{
		objData["bestDistance"] = bestDistance;
		objData["everDidAPowerSmash"] = everDidAPowerSmash;
		objData["hasCompleteBossFight"] = hasCompleteBossFight;
		objData["everDidADash"] = everDidADash;
		objData["metaStage1"] = metaStage1.encode();
		objData["metaStage2"] = metaStage2.encode();
		objData["metaStage3"] = metaStage3.encode();
		return objData;
	}
	
	public virtual void decode(Hashtable obj)
	{
		bestDistance = Convert.ToInt32(obj["bestDistance"]);
		everDidAPowerSmash = Convert.ToBoolean(obj["everDidAPowerSmash"]);
		hasCompleteBossFight = Convert.ToBoolean(obj["hasCompleteBossFight"]);
		everDidADash = Convert.ToBoolean(obj["everDidADash"]);
		metaStage1.decode((Hashtable)obj["metaStage1"]);
		metaStage2.decode((Hashtable)obj["metaStage2"]);
		metaStage3.decode((Hashtable)obj["metaStage3"]);
	}
	
	///////////////////////////////////////////////////////////
	///  GET VALUES
	///////////////////////////////////////////////////////////
	
	public virtual float getNextFrontier(int crntDistance)
	{
		// Goals are chosen in order: the stage 2 distance until stage 2 is visited, then stage 3,
		// then the last boss distance until the boss fight is complete. After that the goal is the
		// larger of the current and best distance, so it never falls behind the record.
		crntDistance = Math.Max(crntDistance, bestDistance);
		return (metaStage2.hasVisited) ? 
			(metaStage3.hasVisited) ? ((hasCompleteBossFight) ? crntDistance : ModelStageEnum.STAGE_LAST_BOSS.distance) : metaStage3.modelStage.distance : metaStage2.modelStage.distance;
	}
	
	public virtual MetaTossStageProgress getNextFrontierStageForChest()
	{
		return (metaStage2.hasVisited) ? ((metaStage3.hasVisited) ? metaStage3 : metaStage2) : metaStage1;
	}
	
	public virtual MetaTossStageProgress getMetaStageFromModel(ModelStage model)
	{
		int id = model.id;
		// Any id other than those of stages 1 to 3 falls back to metaStage1.
		return (id == ModelStageEnum.STAGE_1.id) ? metaStage1 : ((id == ModelStageEnum.STAGE_2.id) ? metaStage2 : ((id == ModelStageEnum.STAGE_3.id) ? metaStage3 : metaStage1));
	}
	
	public virtual int getCloseCallBonusAccordingToDistance()
	{
		// The cash tier follows the deepest visited stage: tier 1 before stage 2, tier 2 before
		// stage 3, and tier 3 after that.
		return (metaStage2.hasVisited) ? ((metaStage3.hasVisited) ? (int)GameConstants.CLOSE_CALL_CASH_3 : (int)GameConstants.CLOSE_CALL_CASH_2) : (int)GameConstants.CLOSE_CALL_CASH_1;
	}
}
