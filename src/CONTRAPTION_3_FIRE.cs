/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (14, 0).
 */
using System;

[Serializable]
public class CONTRAPTION_3_FIRE : FlashAnimation
{
	public CONTRAPTION_3_FIRE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 0));
	}
}
