/*
 * Builds a selectable button from the meta display object SymbolManager returns for (7, 3).
 */
using System;

[Serializable]
public class BTN_CREDITS : ButtonSelect
{
	public BTN_CREDITS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 3));
	}
}
