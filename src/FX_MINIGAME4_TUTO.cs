/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME4_TUTO : FlashAnimation
{
	public FX_MINIGAME4_TUTO()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(23, 2));
	}
}
