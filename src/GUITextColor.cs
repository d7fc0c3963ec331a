/*
 * Tints the attached GUIText's material with TextColor once, when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class GUITextColor : MonoBehaviour
{
	public Color TextColor = Color.white;

	public virtual void Start()
	{
		guiText.material.color = TextColor;
	}

	public virtual void Main()
	{
	}
}
