/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_GEAR_IN_BACK : FlashAnimation
{
	public FX_GEAR_IN_BACK()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 48));
	}
}
