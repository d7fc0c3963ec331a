/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_CANON_IDLE : FlashAnimation
{
	public ENEMY_CANON_IDLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 18));
	}
}
