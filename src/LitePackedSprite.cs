/*
 * Unity component holding a packed sprite reference, index, frame and tint; setting the frame or
 * colour only stores the value.
 */
using System;
using UnityEngine;

[Serializable]
public class LitePackedSprite : MonoBehaviour
{
	public PackedSprite packedSprite;
	public int packedSpriteIndex;
	public int packedSpriteFrame;
	public Color color = Color.white;

	public virtual void GotoFrame(int frame)
	{
		packedSpriteFrame = frame;
	}

	public virtual void SetColor(Color c)
	{
		color = c;
	}
}
