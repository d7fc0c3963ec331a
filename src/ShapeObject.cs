/*
 * Holds a sprite frame's sheet index, prefab link, size and anchor, copying them from metadata and
 * fitting the hit area to the drawn quad.
 */
using System;

/// <summary>
/// One sprite-sheet frame drawn as a quad from (anchorX, anchorY), textureWidth by textureHeight.
/// </summary>
[Serializable]
public class ShapeObject : DisplayObject
{
	public float anchorX;
	public float anchorY;
	public int layerGO;
	public bool addDepth;
	public int packedSpriteframe;
	public int prefabId;
	public string prefabName;
	public float textureWidth;
	public float textureHeight;

	public ShapeObject()
	{
		// These defaults hold until LoadFromMeta, which overwrites prefabId and prefabName but
		// leaves layerGO and addDepth as set here.
		layerGO = -1;
		addDepth = true;
		prefabId = -1;
		prefabName = string.Empty;
	}

	public override void LoadFromMeta(MetaDisplayObject m)
	{
		base.LoadFromMeta(m);
		prefabId = m.prefabId;
		prefabName = m.prefabName;
		packedSpriteframe = m.packedSpriteframe;
		textureWidth = m.width;
		textureHeight = m.height;
		anchorX = m.anchorX;
		anchorY = m.anchorY;
		// The hit area starts at the anchor rather than at zero: anchor (-20, -10) with a 40 by 30
		// texture covers x from -20 to 20 and y from -10 to 20.
		hitArea.x = anchorX;
		hitArea.y = anchorY;
		hitArea.width = textureWidth;
		hitArea.height = textureHeight;
	}

	public override bool isShapeObject
	{
		get { return true; }
	}
}
