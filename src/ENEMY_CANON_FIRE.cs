/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_CANON_FIRE : FlashAnimation
{
	public ENEMY_CANON_FIRE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 20));
	}
}
