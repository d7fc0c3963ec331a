/*
 * Builds a selectable button from the meta display object SymbolManager returns for (9, 3).
 */
using System;

[Serializable]
public class BTN_PREVIOUS : ButtonSelect
{
	public BTN_PREVIOUS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 3));
	}
}
