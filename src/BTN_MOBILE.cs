/*
 * Builds a selectable button from the meta display object SymbolManager returns for (7, 7).
 */
using System;

[Serializable]
public class BTN_MOBILE : ButtonSelect
{
	public BTN_MOBILE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 7));
	}
}
