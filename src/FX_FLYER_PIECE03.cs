/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_FLYER_PIECE03 : FlashAnimation
{
	public FX_FLYER_PIECE03()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 2));
	}
}
