/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (14, 8).
 */
using System;

[Serializable]
public class CONTRAPTION_3_ASSETBARREL : FlashAnimation
{
	public CONTRAPTION_3_ASSETBARREL()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 8));
	}
}
