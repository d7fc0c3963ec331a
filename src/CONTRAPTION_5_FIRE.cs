/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (6, 4).
 */
using System;

[Serializable]
public class CONTRAPTION_5_FIRE : FlashAnimation
{
	public CONTRAPTION_5_FIRE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 4));
	}
}
