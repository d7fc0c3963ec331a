/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_RUNNING_SMOKE : FlashAnimation
{
	public FX_RUNNING_SMOKE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 49));
	}
}
