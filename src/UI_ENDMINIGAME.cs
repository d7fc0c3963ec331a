/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 13, 1.
 */
using System;

[Serializable]
public class UI_ENDMINIGAME : FlashAnimation
{
	public UI_ENDMINIGAME()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(13, 1));
	}
}
