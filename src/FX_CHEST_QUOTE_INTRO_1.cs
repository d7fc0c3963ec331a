/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_CHEST_QUOTE_INTRO_1 : FlashAnimation
{
	public FX_CHEST_QUOTE_INTRO_1()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 11));
	}
}
