/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_GROUND_LEVEL2 : FlashAnimation
{
	public FX_GROUND_LEVEL2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(19, 0));
	}
}
