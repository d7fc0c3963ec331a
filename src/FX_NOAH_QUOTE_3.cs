/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_NOAH_QUOTE_3 : FlashAnimation
{
	public FX_NOAH_QUOTE_3()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(17, 6));
	}
}
