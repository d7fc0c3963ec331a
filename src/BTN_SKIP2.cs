/*
 * Builds a selectable button from the meta display object SymbolManager returns for (9, 4).
 */
using System;

[Serializable]
public class BTN_SKIP2 : ButtonSelect
{
	public BTN_SKIP2()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 4));
	}
}
