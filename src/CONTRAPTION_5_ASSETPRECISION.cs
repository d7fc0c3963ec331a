/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (6, 10).
 */
using System;

[Serializable]
public class CONTRAPTION_5_ASSETPRECISION : FlashAnimation
{
	public CONTRAPTION_5_ASSETPRECISION()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 10));
	}
}
