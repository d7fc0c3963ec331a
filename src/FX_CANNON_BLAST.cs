/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_CANNON_BLAST : FlashAnimation
{
	public FX_CANNON_BLAST()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 71));
	}
}
