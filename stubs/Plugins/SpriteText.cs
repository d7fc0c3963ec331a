// Stand-in for the SpriteText component of the SM2/EZ GUI sprite and text plug-in.
using System;
using UnityEngine;

[Serializable]
public class SpriteText : MonoBehaviour
{
	public enum Anchor_Pos
	{
		Upper_Left,
		Upper_Center,
		Upper_Right
	}

	public enum Alignment_Type
	{
		Left,
		Center,
		Right
	}

	public float characterSize = 1f;

	public float maxWidth;

	public Anchor_Pos anchor;

	public Alignment_Type alignment;

	public Color color = Color.white;

	private string _text = string.Empty;

	public virtual string Text
	{
		get
		{
			return _text;
		}
		set
		{
			_text = value;
		}
	}

	public virtual void SetCharacterSize(float size)
	{
		characterSize = size;
	}

	public virtual void SetColor(Color c)
	{
		color = c;
	}

	public virtual Vector3 TopLeft
	{
		get
		{
			return new Vector3(Left(), 0f, 0f);
		}
	}

	public virtual Vector3 BottomRight
	{
		get
		{
			int lines = 0;
			foreach (string line in (_text ?? string.Empty).Split('\n'))
			{
				lines += maxWidth > 0f ? System.Math.Max(1, (int)System.Math.Ceiling(LineWidth(line) / maxWidth)) : 1;
			}
			return new Vector3(Left() + Width(), -lines * characterSize, 0f);
		}
	}

	/// <summary>
	/// Every character counts as half the character size wide, whatever the glyph, whereas the
	/// plug-in's SpriteText measures characters from its font.
	/// </summary>
	private float LineWidth(string line)
	{
		return line.Length * characterSize * 0.5f;
	}

	private float Width()
	{
		float width = 0f;
		foreach (string line in (_text ?? string.Empty).Split('\n'))
		{
			width = System.Math.Max(width, LineWidth(line));
		}
		return maxWidth > 0f ? System.Math.Min(width, maxWidth) : width;
	}

	private float Left()
	{
		if (anchor == Anchor_Pos.Upper_Center)
		{
			return -Width() / 2f;
		}
		if (anchor == Anchor_Pos.Upper_Right)
		{
			return -Width();
		}
		return 0f;
	}
}
