/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_BIG_FLYER_HIT : FlashAnimation
{
	public ENEMY_BIG_FLYER_HIT()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 22));
	}
}
