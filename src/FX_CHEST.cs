/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_CHEST : FlashAnimation
{
	public FX_CHEST()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 3));
	}
}
