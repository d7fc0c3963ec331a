/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_NOAH_INTRO_QUOTE : FlashAnimation
{
	public FX_NOAH_INTRO_QUOTE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(17, 3));
	}
}
