/*
 * Builds a selectable button from the meta display object SymbolManager returns for (4, 6).
 */
using System;

[Serializable]
public class BTN_EXIT : ButtonSelect
{
	public BTN_EXIT()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 6));
	}
}
