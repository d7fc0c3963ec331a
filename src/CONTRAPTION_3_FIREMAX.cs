/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (14, 4).
 */
using System;

[Serializable]
public class CONTRAPTION_3_FIREMAX : FlashAnimation
{
	public CONTRAPTION_3_FIREMAX()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(14, 4));
	}
}
