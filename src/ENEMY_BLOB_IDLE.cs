/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_BLOB_IDLE : FlashAnimation
{
	public ENEMY_BLOB_IDLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 16));
	}
}
