/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (6, 11).
 */
using System;

[Serializable]
public class CONTRAPTION_5_ASSETSMASH1 : FlashAnimation
{
	public CONTRAPTION_5_ASSETSMASH1()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 11));
	}
}
