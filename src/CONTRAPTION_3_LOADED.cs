/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (14, 3).
 */
using System;

[Serializable]
public class CONTRAPTION_3_LOADED : FlashAnimation
{
	public CONTRAPTION_3_LOADED()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 3));
	}
}
