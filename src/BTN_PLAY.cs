/*
 * Builds a selectable button from the meta display object SymbolManager returns for (7, 2).
 */
using System;

[Serializable]
public class BTN_PLAY : ButtonSelect
{
	public BTN_PLAY()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(7, 2));
	}
}
