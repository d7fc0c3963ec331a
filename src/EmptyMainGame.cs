/*
 * Gives a MovieClip empty init and update hooks, plus recurStop, which stops a clip and then,
 * depth first, each MovieClip child.
 */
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

	public virtual void recurStop(MovieClip m)
	{
		m.stop();
		for (int i = 0; i < m.numChildren; i++)
		{
			MovieClip child = m.getChildAt(i) as MovieClip;
			if (child != null)
				recurStop(child);
		}
	}
}
