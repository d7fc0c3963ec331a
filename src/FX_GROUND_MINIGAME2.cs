/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_GROUND_MINIGAME2 : FlashAnimation
{
	public FX_GROUND_MINIGAME2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(21, 0));
	}
}
