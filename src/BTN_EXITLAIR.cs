/*
 * Builds a selectable button from the meta display object SymbolManager returns for (10, 3).
 */
using System;

[Serializable]
public class BTN_EXITLAIR : ButtonSelect
{
	public BTN_EXITLAIR()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(10, 3));
	}
}
