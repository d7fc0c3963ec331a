/*
 * Builds a selectable button from the meta display object SymbolManager returns for (7, 6).
 */
using System;

[Serializable]
public class BTN_KICKITTITLE : ButtonSelect
{
	public BTN_KICKITTITLE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 6));
	}
}
