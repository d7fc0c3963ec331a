/*
 * Builds a selectable button from the meta display object SymbolManager returns for (10, 1).
 */
using System;

[Serializable]
public class BTN_RESET : ButtonSelect
{
	public BTN_RESET()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(10, 1));
	}
}
