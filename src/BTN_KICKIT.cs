/*
 * Builds a selectable button from the meta display object SymbolManager returns for (8, 2).
 */
using System;

[Serializable]
public class BTN_KICKIT : ButtonSelect
{
	public BTN_KICKIT()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 2));
	}
}
