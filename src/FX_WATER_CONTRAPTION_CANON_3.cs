/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_WATER_CONTRAPTION_CANON_3 : FlashAnimation
{
	public FX_WATER_CONTRAPTION_CANON_3()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 6));
	}
}
