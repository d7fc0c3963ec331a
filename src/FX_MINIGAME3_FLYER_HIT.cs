/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME3_FLYER_HIT : FlashAnimation
{
	public FX_MINIGAME3_FLYER_HIT()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(22, 0));
	}
}
