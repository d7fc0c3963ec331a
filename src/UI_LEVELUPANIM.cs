/*
 * A FlashAnimation filled at construction from SymbolManager's meta display object 11, 0.
 */
using System;

[Serializable]
public class UI_LEVELUPANIM : FlashAnimation
{
	public UI_LEVELUPANIM()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(11, 0));
	}
}
