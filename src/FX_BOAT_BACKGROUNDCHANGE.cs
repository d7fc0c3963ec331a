/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_BOAT_BACKGROUNDCHANGE : FlashAnimation
{
	public FX_BOAT_BACKGROUNDCHANGE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 50));
	}
}
