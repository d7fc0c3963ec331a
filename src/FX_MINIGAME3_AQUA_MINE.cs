/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME3_AQUA_MINE : FlashAnimation
{
	public FX_MINIGAME3_AQUA_MINE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(22, 3));
	}
}
