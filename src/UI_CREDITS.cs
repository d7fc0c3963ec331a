/*
 * Loads its display tree from stored symbol metadata as soon as it is constructed.
 */
using System;

[Serializable]
public class UI_CREDITS : FlashAnimation
{
	public UI_CREDITS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 0));
	}
}
