/*
 * Builds a selectable button from the meta display object SymbolManager returns for (10, 2).
 */
using System;

[Serializable]
public class BTN_UPGRADESKILL : ButtonSelect
{
	public BTN_UPGRADESKILL()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(10, 2));
	}
}
