/*
 * Loads this animation's display data from the symbol manager by fixed indices.
 */
using System;

[Serializable]
public class ASSET_FLYER_FLIGHTFRAME02 : FlashAnimation
{
	public ASSET_FLYER_FLIGHTFRAME02()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 35));
	}
}
