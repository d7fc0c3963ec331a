/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_NOAH_IDLE : FlashAnimation
{
	public FX_NOAH_IDLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(17, 1));
	}
}
