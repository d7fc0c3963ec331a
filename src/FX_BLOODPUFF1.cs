/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_BLOODPUFF1 : FlashAnimation
{
	public FX_BLOODPUFF1()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 52));
	}
}
