/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_WATER_CONTRAPTION_CANON_4 : FlashAnimation
{
	public FX_WATER_CONTRAPTION_CANON_4()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 6));
	}
}
