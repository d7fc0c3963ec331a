/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 13, 3.
 */
using System;

[Serializable]
public class UI_ENDMINIGAME2 : FlashAnimation
{
	public UI_ENDMINIGAME2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(13, 3));
	}
}
