/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_CLOUD5_1 : FlashAnimation
{
	public FX_CLOUD5_1()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 60));
	}
}
