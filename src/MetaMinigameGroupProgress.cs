/*
 * Groups the progress of five minigames built from the MINIGAME_1 to MINIGAME_5 models. clear,
 * encode and decode forward to each minigame under the keys minigame1Progress to
 * minigame5Progress. If a saved table lacks one of these keys, the cast yields null and that
 * child's decode fails. The medal getters scan the five in order to find one with an unseen medal
 * flag.
 */
using System;
using System.Collections;
[System.Serializable]
public class MetaMinigameGroupProgress
{
	public MetaMinigameProgress minigame1Progress;
	public MetaMinigameProgress minigame2Progress;
	public MetaMinigameProgress minigame3Progress;
	public MetaMinigameProgress minigame4Progress;
	public MetaMinigameProgress minigame5Progress;
	
	/// <summary>
	/// Shared output table: each encode overwrites this same instance and returns it.
	/// </summary>
	private Hashtable objData;
	
	public MetaMinigameGroupProgress()
	{
		objData = new Hashtable();
		minigame1Progress = new MetaMinigameProgress(ModelMinigameEnum.MINIGAME_1);
		minigame2Progress = new MetaMinigameProgress(ModelMinigameEnum.MINIGAME_2);
		minigame3Progress = new MetaMinigameProgress(ModelMinigameEnum.MINIGAME_3);
		minigame4Progress = new MetaMinigameProgress(ModelMinigameEnum.MINIGAME_4);
		minigame5Progress = new MetaMinigameProgress(ModelMinigameEnum.MINIGAME_5);
	}
	
	public virtual void clear()
	{
		minigame1Progress.clear();
		minigame2Progress.clear();
		minigame3Progress.clear();
		minigame4Progress.clear();
		minigame5Progress.clear();
	}
	
	public virtual Hashtable encode()
	{
		objData["minigame1Progress"] = minigame1Progress.encode();
		objData["minigame2Progress"] = minigame2Progress.encode();
		objData["minigame3Progress"] = minigame3Progress.encode();
		objData["minigame4Progress"] = minigame4Progress.encode();
		objData["minigame5Progress"] = minigame5Progress.encode();
		return objData;
	}
	
	public virtual void decode(Hashtable obj)
	{
		minigame1Progress.decode((Hashtable)obj["minigame1Progress"]);
		minigame2Progress.decode((Hashtable)obj["minigame2Progress"]);
		minigame3Progress.decode((Hashtable)obj["minigame3Progress"]);
		minigame4Progress.decode((Hashtable)obj["minigame4Progress"]);
		minigame5Progress.decode((Hashtable)obj["minigame5Progress"]);
	}
	
	public virtual MetaMinigameProgress firstMinigameWithNewMedal
	{
		// Checks minigame 1 first and minigame 5 last, and returns the first one with any
		// cross-road medal flag set; returns null when none has one.
		get{ return (minigame1Progress.hasNewMedalCrossRoad) ? minigame1Progress : ((minigame2Progress.hasNewMedalCrossRoad) ? minigame2Progress : ((minigame3Progress.hasNewMedalCrossRoad) ? minigame3Progress : ((minigame4Progress.hasNewMedalCrossRoad) ? minigame4Progress : ((minigame5Progress.hasNewMedalCrossRoad) ? minigame5Progress : null)))); }
	}
	
	public virtual bool hasNewMedal
	{
		// True exactly when the ordered scan finds a minigame; the full scan repeats on every
		// read.
		get{ return (firstMinigameWithNewMedal != null); }
	}
	
}
