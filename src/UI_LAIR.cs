/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 10, 0.
 */
using System;

[Serializable]
public class UI_LAIR : FlashAnimation
{
	public UI_LAIR()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(10, 0));
	}
}
