/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (14, 9).
 */
using System;

[Serializable]
public class CONTRAPTION_3_ASSETBARRELRING : FlashAnimation
{
	public CONTRAPTION_3_ASSETBARRELRING()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 9));
	}
}
