/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (15, 1).
 */
using System;

[Serializable]
public class CONTRAPTION_4_IDLE : FlashAnimation
{
	public CONTRAPTION_4_IDLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 1));
	}
}
