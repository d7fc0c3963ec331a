/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 24, 1.
 */
using System;

[Serializable]
public class UI_ENDINGPART2 : FlashAnimation
{
	public UI_ENDINGPART2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(24, 1));
	}
}
