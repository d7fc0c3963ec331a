/*
 * Builds a selectable button from the meta display object SymbolManager returns for (9, 7).
 */
using System;

[Serializable]
public class BTN_SKIPSHOP : ButtonSelect
{
	public BTN_SKIPSHOP()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 7));
	}
}
