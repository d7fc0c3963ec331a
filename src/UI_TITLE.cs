/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 7, 1.
 */
using System;

[Serializable]
public class UI_TITLE : FlashAnimation
{
	public UI_TITLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 1));
	}
}
