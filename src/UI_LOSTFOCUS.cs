/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 4, 43.
 */
using System;

[Serializable]
public class UI_LOSTFOCUS : FlashAnimation
{
	public UI_LOSTFOCUS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 43));
	}
}
