/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_LASTBOSSPLANK : FlashAnimation
{
	public FX_LASTBOSSPLANK()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(17, 9));
	}
}
