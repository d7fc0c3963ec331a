/*
 * Builds this animation from symbol manager metadata for a fixed index pair.
 */
using System;

[Serializable]
public class ASSET_FLYER_FLIGHTFRAME01 : FlashAnimation
{
	public ASSET_FLYER_FLIGHTFRAME01()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 34));
	}
}
