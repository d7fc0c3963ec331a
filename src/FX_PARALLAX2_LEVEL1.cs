/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_PARALLAX2_LEVEL1 : FlashAnimation
{
	public FX_PARALLAX2_LEVEL1()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(18, 2));
	}
}
