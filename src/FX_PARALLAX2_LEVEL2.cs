/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_PARALLAX2_LEVEL2 : FlashAnimation
{
	public FX_PARALLAX2_LEVEL2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(19, 2));
	}
}
