/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_RUNNER_DIE : FlashAnimation
{
	public ENEMY_RUNNER_DIE()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 26));
	}
}
