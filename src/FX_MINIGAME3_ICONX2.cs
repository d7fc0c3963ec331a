/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MINIGAME3_ICONX2 : FlashAnimation
{
	public FX_MINIGAME3_ICONX2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(22, 2));
	}
}
