/*
 * Holds all saved player progress under one static instance: minigame results, workshop, hero and
 * toss game data, plus a doubler flag. encode gathers each part's Hashtable together with the
 * JukeBox state under fixed keys, and decode reads the same keys back. saveToLocal and
 * loadFromLocal pass these tables through DataManager as JSON. The DEBUG methods overwrite fields
 * with preset values.
 */
using System;

[Serializable]
public class MetaGameProgress
{
	public static MetaGameProgress instance = new MetaGameProgress();

	//metas
	public MetaMinigameGroupProgress metaMinigameGroupProgress;
	public MetaWorkshop metaWorkShop;
	public MetaHeroProgress metaHero;
	public MetaTossProgress metaTossGame;

	public bool hasDoubler;
	
	/// <summary>
	/// Reused by every encode call, which overwrites the same keys and returns this same table
	/// object.
	/// </summary>
	private System.Collections.Hashtable objData;

	public MetaGameProgress()
	{
		objData = new System.Collections.Hashtable();

		metaMinigameGroupProgress = new MetaMinigameGroupProgress();
		metaWorkShop = new MetaWorkshop();
		metaHero = new MetaHeroProgress();
		metaTossGame = new MetaTossProgress();

		this.hasDoubler = false;
	}

	public virtual void DEBUGDummyValues()
	{
		// Uses the contraption at index 3 as the owned, equipped one.
		DEBUGDummyValuesStartWithContraption(metaWorkShop.metaContraptions[3]);

		//toss
		metaTossGame.everDidAPowerSmash = true;
		metaTossGame.everDidADash = true;

		metaTossGame.metaStage1.metaChest1.gotChest = true;
		metaTossGame.metaStage1.metaChest2.gotChest = true;
		metaTossGame.metaStage1.hasVisited = true;

		metaTossGame.metaStage2.metaChest1.gotChest = true;
		metaTossGame.metaStage2.metaChest2.gotChest = true;
		metaTossGame.metaStage2.hasVisited = true;

		metaTossGame.metaStage3.hasVisited = true;

		metaTossGame.hasCompleteBossFight = false;
		metaTossGame.bestDistance = 0;
		
	}

	public virtual void DEBUGDummyValuesStartWithContraption(MetaContraptionProgress meta)
	{	
		//workshop
		metaWorkShop.gold.value = 145200;

		//hero
		metaHero.level.value = metaHero.level.GetXpNeeded(27);

		//contraption
		metaWorkShop.metaContraptionUsed = meta;
		// Level fields are set from GetXpNeeded for a target level (3 here, 27 for the hero)
		// instead of the level number itself.
		meta.metaStatsPrecision.lvl.value = meta.metaStatsPrecision.lvl.GetXpNeeded(3);
		meta.isOwned = true;
	}

	public virtual void DEBUGDummyValuesGame1()
	{
	}

	public virtual void DEBUGDummyValuesForNewMedalMinigame()
	{
		metaWorkShop.gold.value = 45264;
		metaHero.level.value = 4900;
		metaMinigameGroupProgress.minigame1Progress.setNewMedalAndScore(2500);
		metaMinigameGroupProgress.minigame3Progress.setNewMedalAndScore(7500);
		metaMinigameGroupProgress.minigame5Progress.setNewMedalAndScore(7500);
	}

	public virtual void clear()
	{
		metaMinigameGroupProgress.clear();
		metaWorkShop.clear();
		metaHero.clear();
		metaTossGame.clear();
	}

	public virtual System.Collections.Hashtable encode()
	{
		objData["metaMinigameGroupProgress"] = metaMinigameGroupProgress.encode();
		objData["metaWorkShop"] = metaWorkShop.encode();
		objData["metaHero"] = metaHero.encode();
		objData["metaTossGame"] = metaTossGame.encode();

		objData["jukebox"] = JukeBox.getInstance().encode();

		return objData;
	}

	/// <summary>
	/// Expects the keys written by encode; each part decodes its own sub-table.
	/// </summary>
	public virtual void decode(System.Collections.Hashtable data)
	{
		metaMinigameGroupProgress.decode((System.Collections.Hashtable)data["metaMinigameGroupProgress"]);
		metaWorkShop.decode((System.Collections.Hashtable)data["metaWorkShop"]);
		metaHero.decode((System.Collections.Hashtable)data["metaHero"]);
		metaTossGame.decode((System.Collections.Hashtable)data["metaTossGame"]);
		

		JukeBox.getInstance().decode((System.Collections.Hashtable)data["jukebox"]);
	}
	
	/// <summary>
	/// Progress counts as empty exactly when workshop gold is 0.
	/// </summary>
	public virtual bool isEmpty()
	{
		return metaWorkShop.gold.value == 0;
	}

	public virtual void saveToLocal()
	{
		DataManager.saveJSON(encode());
	}
	
	public virtual void loadFromLocal()
	{
		// With no saved data, the current in-memory values are kept.
		if (DataManager.isEmpty)
			return;
		
		decode(DataManager.loadJSON());
	}
}
