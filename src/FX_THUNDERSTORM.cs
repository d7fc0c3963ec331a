/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_THUNDERSTORM : FlashAnimation
{
	public FX_THUNDERSTORM()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(17, 8));
	}
}
