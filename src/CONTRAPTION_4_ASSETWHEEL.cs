/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (15, 10).
 */
using System;

[Serializable]
public class CONTRAPTION_4_ASSETWHEEL : FlashAnimation
{
	public CONTRAPTION_4_ASSETWHEEL()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 10));
	}
}
