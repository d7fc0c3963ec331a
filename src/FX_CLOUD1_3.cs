/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_CLOUD1_3 : FlashAnimation
{
	public FX_CLOUD1_3()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 62));
	}
}
