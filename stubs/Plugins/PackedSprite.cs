// Stand-in for the PackedSprite component of the SM2/EZ GUI sprite and text plug-in.
using System;
using UnityEngine;

[Serializable]
public class PackedSprite : MonoBehaviour
{
	public Color color = Color.white;

	public virtual void SetColor(Color c)
	{
		color = c;
	}
}
