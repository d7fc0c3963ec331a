/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (6, 6).
 */
using System;

[Serializable]
public class CONTRAPTION_5_IDLE : FlashAnimation
{
	public CONTRAPTION_5_IDLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 6));
	}
}
