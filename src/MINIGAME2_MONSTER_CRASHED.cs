/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class MINIGAME2_MONSTER_CRASHED : FlashAnimation
{
	public MINIGAME2_MONSTER_CRASHED()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(21, 3));
	}
}
