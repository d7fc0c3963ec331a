/*
 * Animation clip that loads its content from shared symbol metadata when constructed.
 */
using System;

[Serializable]
public class ENEMY_RUNNER_RUN : FlashAnimation
{
	public ENEMY_RUNNER_RUN()
	{
		LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(16, 27));
	}
}
