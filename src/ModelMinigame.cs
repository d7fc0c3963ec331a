/*
 * Static description of one minigame: its unlock level, three medal score thresholds and bonuses,
 * and the scene type that createScene instantiates.
 */
using System;
[System.Serializable]
public class ModelMinigame : ModelBase
{
	public string name;
	public int lvlUnlocked;
	
	public int scoreMedal1;
	public int scoreMedal2;
	public int scoreMedal3;
	
	public int bonusMedal1;
	public int bonusMedal2;
	public int bonusMedal3;
	
	public Type sceneToLoad;

	/// <summary>
	/// Takes the medal values in 3, 2, 1 order, unlike the field order.
	/// </summary>
	public ModelMinigame(int pId, string pName, int pLvlUnlocked, int pScoreMedal3, int pScoreMedal2, int pScoreMedal1, int pBonusMedal3, int pBonusMedal2, int pBonusMedal1, Type pSceneToLoad) : base(pId)
	{
		this.name = pName;
		lvlUnlocked = pLvlUnlocked;
		scoreMedal1 = pScoreMedal1;
		scoreMedal2 = pScoreMedal2;
		scoreMedal3 = pScoreMedal3;
		bonusMedal1 = pBonusMedal1;
		bonusMedal2 = pBonusMedal2;
		bonusMedal3 = pBonusMedal3;
		sceneToLoad = pSceneToLoad;
	}
	
	public virtual GameScene createScene()
	{
		// sceneToLoad must be a GameScene type with a public parameterless constructor; otherwise
		// Activator or the cast throws.
		return (GameScene) Activator.CreateInstance(sceneToLoad);
	}
}
