/*
 * Loads this animation's display data from the symbol manager by fixed indices.
 */
using System;

[Serializable]
public class ASSETMONSTER_GOINGDOWN_4 : FlashAnimation
{
	public ASSETMONSTER_GOINGDOWN_4()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 7));
	}
}
