/*
 * Builds the five mini-game models as static fields through create, which gives each the next _id
 * value and appends it to ALL. Static initializers run in textual order, so _id, ALL and NULL
 * exist before the entries and ids run 0 to 4 in ALL order. getFromId scans ALL and falls back to
 * NULL, whose id is -1.
 */
using System;
[System.Serializable]
public class ModelMinigameEnum
{
	/// <summary>
	/// Must stay above the entries, or its initializer would reset it to 0 after the entries have
	/// used it.
	/// </summary>
	static int _id = 0;
	public static VectorFlash<ModelMinigame> ALL = new VectorFlash<ModelMinigame>();
	public static ModelMinigame NULL = new ModelMinigame(-1, string.Empty, -1, -1, -1, -1, -1, -1, -1, null);
	
	/// <summary>
	/// Arguments run score3, score2, score1 then bonus3, bonus2, bonus1, so in the first entry
	/// medal 3 needs 5000 and medal 1 needs 25000.
	/// </summary>
	public static ModelMinigame MINIGAME_1 = create(_id++, "Floor is lava", 4, 5000, 12000, 25000, 7250, 20000, 75000, typeof(MiniGame1));
	public static ModelMinigame MINIGAME_2 = create(_id++, "You're drunk Mr. C.", 10, 15000, 30000, 50000, 20000, 35000, 100000, typeof(MiniGame2));
	public static ModelMinigame MINIGAME_3 = create(_id++, "Soviet Critter", 16, 10000, 25000, 40000, 40000, 55000, 125000, typeof(MiniGame3));
	public static ModelMinigame MINIGAME_4 = create(_id++, "Duck and cover!", 22, 7000, 12000, 20000, 60000, 75000, 175000, typeof(MiniGame4));
	public static ModelMinigame MINIGAME_5 = create(_id++, "Flappy Batty", 25, 5000, 10000, 20000, 75000, 90000, 200000, typeof(MiniGame5));
	
	public static ModelMinigame create(int id, string pName, int lvlUnlocked, int score3, int score2, int score1, int bonus3, int bonus2, int bonus1, Type sceneToLoad)
	{
		ModelMinigame model = new ModelMinigame(id, pName, lvlUnlocked, score3, score2, score1, bonus3, bonus2, bonus1, sceneToLoad);
		ALL.push(model);
		return model;
	}
	
	public static ModelMinigame getFromId(int id)
	{
		for (int i = 0; i < ALL.length; i++)
		{
			ModelMinigame model = ALL[i];
			if (id == model.id)
			{
				return model;
			}
		}
		return NULL;
	}
	
	/// <summary>
	/// Returns the counter, not ALL.length; after five creates it is 5.
	/// </summary>
	public static int GetNum()
	{
		return _id;
	}
}
