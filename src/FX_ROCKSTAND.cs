/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_ROCKSTAND : FlashAnimation
{
	public FX_ROCKSTAND()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 51));
	}
}
