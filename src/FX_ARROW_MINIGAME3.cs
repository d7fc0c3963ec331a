/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_ARROW_MINIGAME3 : FlashAnimation
{
	public FX_ARROW_MINIGAME3()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(22, 4));
	}
}
