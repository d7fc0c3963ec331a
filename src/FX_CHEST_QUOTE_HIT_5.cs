/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_CHEST_QUOTE_HIT_5 : FlashAnimation
{
	public FX_CHEST_QUOTE_HIT_5()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 9));
	}
}
