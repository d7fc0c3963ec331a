/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_CASHBAG_IDLE_4 : FlashAnimation
{
	public ENEMY_CASHBAG_IDLE_4()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 33));
	}
}
