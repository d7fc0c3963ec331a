/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (15, 0).
 */
using System;

[Serializable]
public class CONTRAPTION_4_FIRE : FlashAnimation
{
	public CONTRAPTION_4_FIRE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 0));
	}
}
