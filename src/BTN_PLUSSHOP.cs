/*
 * Builds a selectable button from the meta display object SymbolManager returns for (9, 6).
 */
using System;

[Serializable]
public class BTN_PLUSSHOP : ButtonSelect
{
	public BTN_PLUSSHOP()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 6));
	}
}
