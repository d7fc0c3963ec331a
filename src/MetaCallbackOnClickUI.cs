/*
 * Binds a callback to mouse-down on a display object and registers as soon as it is built. A
 * static callback, when set, also runs after each instance's own callback.
 */
using System;
using UnityEngine;

[Serializable]
public class MetaCallbackOnClickUI
{
	[NonSerialized]
	public static Callback callbackOnClickForAllInstance;
	
	public Callback callback;
	
	public DisplayObject visual;
	
	public bool isEnabled;
	
	public MetaCallbackOnClickUI(DisplayObject pVisual, Callback pCallback)
	{
		if (pVisual == null) new Error("Visual is null");
		isEnabled = false;
		visual = pVisual;
		callback = pCallback;
		register();
	}
	
	public virtual void enable(bool b)
	{
		if (b) register();
		else unregister();
	}
	
	public virtual void register()
	{
		// isEnabled stops repeated register calls from adding a second listener, and unregister
		// mirrors this check.
		if (isEnabled) return;
		visual.addEventListener(MouseEvent.MOUSE_DOWN, new HandlerCallable<MouseEvent>(onClick));
		isEnabled = true;
	}
	
	public virtual void unregister()
	{
		if (!isEnabled) return;
		visual.removeEventListener(MouseEvent.MOUSE_DOWN, new HandlerCallable<MouseEvent>(onClick));
		isEnabled = false;
	}
	
	void onClick(MouseEvent e)
	{
		callback.call();
		if (callbackOnClickForAllInstance != null) callbackOnClickForAllInstance.call();
	}
}
