/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 13, 4.
 */
using System;

[Serializable]
public class UI_TUTO_MINIGAME2 : FlashAnimation
{
	public UI_TUTO_MINIGAME2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(13, 4));
	}
}
