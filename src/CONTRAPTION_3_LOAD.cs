/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (14, 2).
 */
using System;

[Serializable]
public class CONTRAPTION_3_LOAD : FlashAnimation
{
	public CONTRAPTION_3_LOAD()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 2));
	}
}
