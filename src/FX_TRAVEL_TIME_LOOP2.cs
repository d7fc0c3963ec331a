/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_TRAVEL_TIME_LOOP2 : FlashAnimation
{
	public FX_TRAVEL_TIME_LOOP2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 54));
	}
}
