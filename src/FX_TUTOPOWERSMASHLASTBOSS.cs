/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_TUTOPOWERSMASHLASTBOSS : FlashAnimation
{
	public FX_TUTOPOWERSMASHLASTBOSS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(17, 0));
	}
}
