/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_FLYER_BIG_IDLE : FlashAnimation
{
	public ENEMY_FLYER_BIG_IDLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 21));
	}
}
