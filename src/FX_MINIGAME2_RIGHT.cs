/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME2_RIGHT : FlashAnimation
{
	public FX_MINIGAME2_RIGHT()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(21, 2));
	}
}
