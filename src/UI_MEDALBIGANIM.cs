/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 12, 0.
 */
using System;

[Serializable]
public class UI_MEDALBIGANIM : FlashAnimation
{
	public UI_MEDALBIGANIM()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(12, 0));
	}
}
