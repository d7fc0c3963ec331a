/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 8, 1.
 */
using System;

[Serializable]
public class UI_MINILOBBY : FlashAnimation
{
	public UI_MINILOBBY()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 1));
	}
}
