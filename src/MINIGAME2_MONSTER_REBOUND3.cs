/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class MINIGAME2_MONSTER_REBOUND3 : FlashAnimation
{
	public MINIGAME2_MONSTER_REBOUND3()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(21, 9));
	}
}
