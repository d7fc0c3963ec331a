/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME5_EXCLAMATION_MARK : FlashAnimation
{
	public FX_MINIGAME5_EXCLAMATION_MARK()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(13, 0));
	}
}
