/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME4_EXCLAMATION_MARK : FlashAnimation
{
	public FX_MINIGAME4_EXCLAMATION_MARK()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(23, 0));
	}
}
