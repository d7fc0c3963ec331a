/*
 * Builds a Flash animation from the meta display object SymbolManager returns for (6, 5).
 */
using System;

[Serializable]
public class CONTRAPTION_5_FIREMAX : FlashAnimation
{
	public CONTRAPTION_5_FIREMAX()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 5));
	}
}
