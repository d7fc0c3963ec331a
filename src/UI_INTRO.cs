/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 25, 1.
 */
using System;

[Serializable]
public class UI_INTRO : FlashAnimation
{
	public UI_INTRO()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(25, 1));
	}
}
