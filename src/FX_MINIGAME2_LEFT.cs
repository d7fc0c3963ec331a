/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME2_LEFT : FlashAnimation
{
	public FX_MINIGAME2_LEFT()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(21, 1));
	}
}
