/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_AQUA_MINE : FlashAnimation
{
	public ENEMY_AQUA_MINE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 23));
	}
}
