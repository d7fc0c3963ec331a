using System;
using UnityEngine;

[Serializable]
public class EmptyMainGame : MovieClip
{
	public virtual void init()
	{
	}

	public virtual void updateFlash(FlashEvent e)
	{
	}

	public virtual void update()
	{
	}
}
