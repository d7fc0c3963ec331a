/*
 * Holds a reusable game object with its mesh, renderer and material, switched between a cached
 * state and an in-use state by onCache and onUncache. onCache also breaks the link with its
 * DisplayObject, clearing that object's metaGo and hasMetaGo, so the display object stops pointing
 * at a cached entry.
 */
using System;
using UnityEngine;

[Serializable]
public class MetaCachedGO
{
	[NonSerialized]
	public static int LIFE_CACHED = 10;

	[NonSerialized]
	private static Vector3 _voidPos = new Vector3(-1000f, -1000f, -1000f);

	[NonSerialized]
	private static Vector3 _zero = Vector3.zero;

	public GameObject go;

	public int id;

	public int cacheId;

	public MeshFilter meshF;

	public DisplayObject displayObject;

	public Mesh mesh;

	public Vector3[] meshVertices;

	public Transform transform;

	public Renderer renderer;

	public Material material;

	public MetaCachedGO nextCachedGO;

	public MetaCachedGO nextActiveGO;

	public bool isCached;

	public object packedSprite;

	public TextMesh textMesh;

	public bool notUsed;

	public bool firstDraw;

	public bool firstDrawPerCache;

	public bool isLite;

	public bool autoCache;

	public int lifeCached;

	/// <summary>
	/// New entries start cached, with autoCache on and lifeCached taken from LIFE_CACHED.
	/// </summary>
	public MetaCachedGO()
	{
		isCached = true;
		autoCache = true;
		lifeCached = LIFE_CACHED;
	}

	public virtual void onCache()
	{
		if (displayObject != null)
		{
			displayObject.metaGo = null;
			displayObject.hasMetaGo = false;
		}
		isCached = true;
		// Hidden rather than destroyed so the object can be reused by onUncache.
		renderer.enabled=false;
		displayObject = null;
	}

	public virtual void onUncache()
	{
		isCached = false;
		renderer.enabled=true;
	}

	public virtual void Dispose()
	{
	}
}
