/*
 * Builds a selectable button from the meta display object SymbolManager returns for (8, 3).
 */
using System;

[Serializable]
public class BTN_MINIGAMES : ButtonSelect
{
	public BTN_MINIGAMES()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(8, 3));
	}
}
