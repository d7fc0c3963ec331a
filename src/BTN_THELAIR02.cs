/*
 * Builds a selectable button from the meta display object SymbolManager returns for (8, 6).
 */
using System;

[Serializable]
public class BTN_THELAIR02 : ButtonSelect
{
	public BTN_THELAIR02()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 6));
	}
}
