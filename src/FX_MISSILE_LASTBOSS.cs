/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class FX_MISSILE_LASTBOSS : FlashAnimation
{
	public FX_MISSILE_LASTBOSS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(17, 10));
	}
}
