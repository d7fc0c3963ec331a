/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (6, 7).
 */
using System;

[Serializable]
public class CONTRAPTION_5_LOAD : FlashAnimation
{
	public CONTRAPTION_5_LOAD()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 7));
	}
}
