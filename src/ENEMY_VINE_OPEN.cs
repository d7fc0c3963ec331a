/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_VINE_OPEN : FlashAnimation
{
	public ENEMY_VINE_OPEN()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 29));
	}
}
