/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (15, 3).
 */
using System;

[Serializable]
public class CONTRAPTION_4_LOADED : FlashAnimation
{
	public CONTRAPTION_4_LOADED()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 3));
	}
}
