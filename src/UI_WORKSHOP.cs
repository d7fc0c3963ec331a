/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 9, 0.
 */
using System;

[Serializable]
public class UI_WORKSHOP : FlashAnimation
{
	public UI_WORKSHOP()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 0));
	}
}
