/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (14, 1).
 */
using System;

[Serializable]
public class CONTRAPTION_3_IDLE : FlashAnimation
{
	public CONTRAPTION_3_IDLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 1));
	}
}
