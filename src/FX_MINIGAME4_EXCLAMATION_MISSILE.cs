/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME4_EXCLAMATION_MISSILE : FlashAnimation
{
	public FX_MINIGAME4_EXCLAMATION_MISSILE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(23, 1));
	}
}
