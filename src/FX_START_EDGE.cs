/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_START_EDGE : FlashAnimation
{
	public FX_START_EDGE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 53));
	}
}
