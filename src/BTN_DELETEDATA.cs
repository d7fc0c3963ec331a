/*
 * Builds a selectable button from the meta display object SymbolManager returns for (7, 4).
 */
using System;

[Serializable]
public class BTN_DELETEDATA : ButtonSelect
{
	public BTN_DELETEDATA()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 4));
	}
}
