/*
 * Builds this animation from symbol manager metadata for a fixed index pair.
 */
using System;

[Serializable]
public class ASSET_FLYER_FLIGHTFRAME03 : FlashAnimation
{
	public ASSET_FLYER_FLIGHTFRAME03()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 36));
	}
}
