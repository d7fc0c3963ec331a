/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (15, 8).
 */
using System;

[Serializable]
public class CONTRAPTION_4_ASSETGUN_CANON : FlashAnimation
{
	public CONTRAPTION_4_ASSETGUN_CANON()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 8));
	}
}
