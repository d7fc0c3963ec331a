/*
 * Builds a fixed stack of empty MovieClip layers inside one parent container and keeps a field for
 * each, so callers can add visuals at a known depth. Every layer goes through createLayerVisual,
 * which both records it in allLayerVisual and attaches it to container; destroy walks that list to
 * detach them.
 */
using System;

/// <summary>
/// Last one built becomes instance.
/// </summary>
[Serializable]
public class CameraFlashContainers
{
	[NonSerialized]
	public static CameraFlashContainers instance;
	public VectorFlash<DisplayObjectContainer> allLayerVisual;
	public DisplayObjectContainer container;
	public DisplayObjectContainer backgroundVisual;
	public DisplayObjectContainer backFxVisual;
	public DisplayObjectContainer heroVisual;
	public DisplayObjectContainer enemyVisual;
	public DisplayObjectContainer ammoVisual;
	public DisplayObjectContainer foreFxVisual;
	
	/// <summary>
	/// Creation order sets draw order: background, back fx, ammo, hero, enemy, fore fx, later ones
	/// on top.
	/// </summary>
	public CameraFlashContainers(DisplayObjectContainer pContainer)
	{
		allLayerVisual = new VectorFlash<DisplayObjectContainer>();
		container = pContainer;
		backgroundVisual = createLayerVisual();
		backFxVisual = createLayerVisual();
		ammoVisual = createLayerVisual();
		heroVisual = createLayerVisual();
		enemyVisual = createLayerVisual();
		foreFxVisual = createLayerVisual();
		instance = this;
	}
	
	/// <summary>
	/// Needs container set first, because the new layer is attached to it at once.
	/// </summary>
	DisplayObjectContainer createLayerVisual()
	{
		var display = new MovieClip();
		allLayerVisual.push(display);
		container.addChild(display);
		return display;
	}
	
	public virtual void destroy()
	{
		for (int i = 0; i < allLayerVisual.length; i++)
		{
			DisplayObjectContainer layer = allLayerVisual[i];
			container.removeChild(layer);
		}
		// Only the layers are detached: container itself stays on its own parent, and the layer
		// fields still point at the detached clips.
		allLayerVisual = new VectorFlash<DisplayObjectContainer>();
		container = null;
	}
	
}
