/*
 * Builds this animation from symbol manager metadata for a fixed index pair.
 */
using System;

[Serializable]
public class ASSETMONSTER_GOINGDOWN_3 : FlashAnimation
{
	public ASSETMONSTER_GOINGDOWN_3()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 7));
	}
}
