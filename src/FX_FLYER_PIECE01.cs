/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_FLYER_PIECE01 : FlashAnimation
{
	public FX_FLYER_PIECE01()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 0));
	}
}
