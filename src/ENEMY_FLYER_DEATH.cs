/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_FLYER_DEATH : FlashAnimation
{
	public ENEMY_FLYER_DEATH()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 24));
	}
}
