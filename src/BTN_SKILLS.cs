/*
 * Builds a selectable button from the meta display object SymbolManager returns for (8, 5).
 */
using System;

[Serializable]
public class BTN_SKILLS : ButtonSelect
{
	public BTN_SKILLS()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 5));
	}
}
