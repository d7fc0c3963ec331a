/*
 * Builds a selectable button from the meta display object SymbolManager returns for (9, 2).
 */
using System;

[Serializable]
public class BTN_USE : ButtonSelect
{
	public BTN_USE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 2));
	}
}
