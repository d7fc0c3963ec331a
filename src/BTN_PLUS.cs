/*
 * Builds a selectable button from the meta display object SymbolManager returns for (8, 4).
 */
using System;

[Serializable]
public class BTN_PLUS : ButtonSelect
{
	public BTN_PLUS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 4));
	}
}
