/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 24, 0.
 */
using System;

[Serializable]
public class UI_ENDINGPART1 : FlashAnimation
{
	public UI_ENDINGPART1()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(24, 0));
	}
}
