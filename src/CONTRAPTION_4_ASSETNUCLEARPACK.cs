/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (15, 9).
 */
using System;

[Serializable]
public class CONTRAPTION_4_ASSETNUCLEARPACK : FlashAnimation
{
	public CONTRAPTION_4_ASSETNUCLEARPACK()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 9));
	}
}
