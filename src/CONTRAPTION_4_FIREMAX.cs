/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (15, 4).
 */
using System;

[Serializable]
public class CONTRAPTION_4_FIREMAX : FlashAnimation
{
	public CONTRAPTION_4_FIREMAX()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(15, 4));
	}
}
