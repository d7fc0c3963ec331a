/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (15, 2).
 */
using System;

[Serializable]
public class CONTRAPTION_4_LOAD : FlashAnimation
{
	public CONTRAPTION_4_LOAD()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 2));
	}
}
