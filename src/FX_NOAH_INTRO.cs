/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_NOAH_INTRO : FlashAnimation
{
	public FX_NOAH_INTRO()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(17, 2));
	}
}
