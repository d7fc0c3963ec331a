/*
 * A display object that reports isBitmap as true and holds its Unity GameObject in go.
 */
using System;
using UnityEngine;

[Serializable]
public class Bitmap : DisplayObject
{
	public GameObject go;

	public override bool isBitmap
	{
		get { return true; }
	}
}
