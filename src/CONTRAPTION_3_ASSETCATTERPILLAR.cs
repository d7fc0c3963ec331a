/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (14, 10).
 */
using System;

[Serializable]
public class CONTRAPTION_3_ASSETCATTERPILLAR : FlashAnimation
{
	public CONTRAPTION_3_ASSETCATTERPILLAR()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 10));
	}
}
