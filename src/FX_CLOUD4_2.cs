/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_CLOUD4_2 : FlashAnimation
{
	public FX_CLOUD4_2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 67));
	}
}
