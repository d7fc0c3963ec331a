/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 13, 2.
 */
using System;

[Serializable]
public class UI_MINIGAME : FlashAnimation
{
	public UI_MINIGAME()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(13, 2));
	}
}
