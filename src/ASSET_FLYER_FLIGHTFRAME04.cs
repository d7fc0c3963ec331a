/*
 * Loads this animation's display data from the symbol manager by fixed indices.
 */
using System;

[Serializable]
public class ASSET_FLYER_FLIGHTFRAME04 : FlashAnimation
{
	public ASSET_FLYER_FLIGHTFRAME04()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 37));
	}
}
