/*
 * Builds a selectable button from the meta display object SymbolManager returns for (8, 7).
 */
using System;

[Serializable]
public class BTN_WORKSHOP02 : ButtonSelect
{
	public BTN_WORKSHOP02()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 7));
	}
}
