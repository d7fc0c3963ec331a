/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_BLOB_SPLASHIN : FlashAnimation
{
	public ENEMY_BLOB_SPLASHIN()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 17));
	}
}
