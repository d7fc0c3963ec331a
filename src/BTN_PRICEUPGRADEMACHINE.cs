/*
 * Builds a selectable button from the meta display object SymbolManager returns for (9, 1).
 */
using System;

[Serializable]
public class BTN_PRICEUPGRADEMACHINE : ButtonSelect
{
	public BTN_PRICEUPGRADEMACHINE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(9, 1));
	}
}
