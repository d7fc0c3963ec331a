/*
 * Keeps one minigame's best score and derives its three medals from the model's thresholds, with
 * -1 meaning never played. setNewMedalAndScore updates the score after a run, works out which
 * medals were just earned and latches them into the cross-road flags. encode saves only the score,
 * so the medal flags live only in memory.
 */
using System;
using System.Collections;
[System.Serializable]
public class MetaMinigameProgress
{
	public ModelMinigame modelMinigame;
	public int score;
	
	// previous medals, to check if this medals is new
	public bool isMedal1New;
	public bool isMedal2New;
	public bool isMedal3New;
	
	/// <summary>
	/// Once setNewMedalAndScore sets these, they stay true; no method here clears them.
	/// </summary>
	public bool isMedal1NewCrossRoad;
	public bool isMedal2NewCrossRoad;
	public bool isMedal3NewCrossRoad;
	
	private Hashtable objData;
	
	public MetaMinigameProgress(ModelMinigame model)
	{
		// -1 marks no score yet; hasHighscore and every hasMedal getter test for it.
		score = -1;
		objData = new Hashtable();
		modelMinigame = model;
	}
	
	public virtual void clear()
	{
		score = -1;
	}
	
	public virtual Hashtable encode()
	{
		objData["score"] = score;
		return objData;
	}
	
	public virtual void decode(Hashtable obj)
	{
		score = Convert.ToInt32(obj["score"]);
	}
	
	public virtual void setNewMedalAndScore(int newScore)
	{
		// save the last medals to check for new medals
		isMedal1New = hasMedal1;
		isMedal2New = hasMedal2;
		isMedal3New = hasMedal3;
		
		// save the new score
		score = Math.Max(newScore, score);
		
		// A medal is new only if it was missing before and is held now. Example with scoreMedal3
		// 100, scoreMedal2 200 and scoreMedal1 300: going from -1 to a new score of 250 makes
		// medals 3 and 2 new, and firstNewMedal returns 3.
		isMedal1New = !isMedal1New && this.hasMedal1;
		isMedal2New = !isMedal2New && this.hasMedal2;
		isMedal3New = !isMedal3New && this.hasMedal3;
		
		isMedal1NewCrossRoad = isMedal1NewCrossRoad || isMedal1New;
		isMedal2NewCrossRoad = isMedal2NewCrossRoad || isMedal2New;
		isMedal3NewCrossRoad = isMedal3NewCrossRoad || isMedal3New;
	}
	
	///////////////////////////////////////////////////////////
	///  GET VALUES
	///////////////////////////////////////////////////////////
	
	public virtual bool isLocked
	{
		get{ return (MetaGameProgress.instance.metaHero.level.crntLevel < modelMinigame.lvlUnlocked); }
	}
	
	public virtual bool hasHighscore
	{
		get{ return (this.score != -1); }
	}
	
	public virtual string bestScoreStr
	{
		get{ return ((this.hasHighscore) ? (score + string.Empty) : "---"); }
	}
	
	public virtual string nextBonusStr
	{
		// Gives the bonus of the first medal not yet held, checking medal 3, then 2, then 1; shows
		// --- when all three are held.
		get{ return ((this.hasMedal3) ? ((this.hasMedal2) ? ((this.hasMedal1) ? "---" : (modelMinigame.bonusMedal1 + string.Empty)) : (modelMinigame.bonusMedal2 + string.Empty)) : (modelMinigame.bonusMedal3 + string.Empty)); }
	}
	
	public virtual string nextScoreToBeatStr
	{
		get{ return ((this.hasMedal3) ? ((this.hasMedal2) ? ((this.hasMedal1) ? "---" : (modelMinigame.scoreMedal1 + string.Empty)) : (modelMinigame.scoreMedal2 + string.Empty)) : (modelMinigame.scoreMedal3 + string.Empty)); }
	}
	
	public virtual bool hasMedal1{
		get{ return (hasHighscore) ? (score >= modelMinigame.scoreMedal1) : false; }
	}
	
	public virtual bool hasMedal2{
		get{ return (hasHighscore) ? (score >= modelMinigame.scoreMedal2) : false; }
	}
	
	public virtual bool hasMedal3{
		get{ return (hasHighscore) ? (score >= modelMinigame.scoreMedal3) : false; }
	}
	
	public virtual bool hasNewMedalCrossRoad
	{
		get{ return (isMedal1NewCrossRoad || isMedal2NewCrossRoad || isMedal3NewCrossRoad); }
	}
	
	public virtual int firstNewMedal
	{
		get{ return (isMedal3New) ? 3 : ((isMedal2New) ? 2 : ((isMedal1New) ? 1 : -1)); }
	}
	
	public virtual int firstNewMedalCrossRoad
	{
		get{ return (isMedal3NewCrossRoad) ? 3 : ((isMedal2NewCrossRoad) ? 2 : ((isMedal1NewCrossRoad) ? 1 : -1)); }
	}
}
