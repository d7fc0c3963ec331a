/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (6, 8).
 */
using System;

[Serializable]
public class CONTRAPTION_5_LOADED : FlashAnimation
{
	public CONTRAPTION_5_LOADED()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 8));
	}
}
