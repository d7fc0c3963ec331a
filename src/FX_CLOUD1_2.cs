/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_CLOUD1_2 : FlashAnimation
{
	public FX_CLOUD1_2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 61));
	}
}
