/*
 * Loads its display tree from stored symbol metadata as soon as it is constructed.
 */
using System;

[Serializable]
public class UI_CROSSROAD : FlashAnimation
{
	public UI_CROSSROAD()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 0));
	}
}
