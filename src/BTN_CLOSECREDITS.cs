/*
 * Builds a selectable button from the meta display object SymbolManager returns for (7, 5).
 */
using System;

[Serializable]
public class BTN_CLOSECREDITS : ButtonSelect
{
	public BTN_CLOSECREDITS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 5));
	}
}
