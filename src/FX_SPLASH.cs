/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_SPLASH : FlashAnimation
{
	public FX_SPLASH()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 55));
	}
}
