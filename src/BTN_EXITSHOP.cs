/*
 * Builds a selectable button from the meta display object SymbolManager returns for (9, 5).
 */
using System;

[Serializable]
public class BTN_EXITSHOP : ButtonSelect
{
	public BTN_EXITSHOP()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 5));
	}
}
