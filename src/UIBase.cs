/*
 * Base for UI screens: an actor that registers with a shared static manager, renders a visual into
 * the default UI container and keeps click callbacks that are switched on and off together.
 * destroy disables every callback and removes the input blocker, and getCallbackFromVisual finds a
 * callback by its visual.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class UIBase : Actor
{
	[NonSerialized]
	public static DisplayObjectContainer defaultUIContainer = null;

	/// <summary>
	/// Shared by every UI actor, including UIEffect instances and MainGame's dummy actor.
	/// </summary>
	[NonSerialized]
	public static ActorObjectManager manager = new ActorObjectManager();

	public MovieClip visual = null;

	private VectorFlash<MetaCallbackOnClickUI> metaCallbacks;

	public bool hasAllClicksEnabled;

	private bool metaCallbacksCreated;

	public UIBase()
	{
		if (!metaCallbacksCreated)
		{
			metaCallbacks = new VectorFlash<MetaCallbackOnClickUI>();
			metaCallbacksCreated = true;
		}
	}

	public UIBase(int visualId)
	{
		if (!metaCallbacksCreated)
		{
			metaCallbacks = new VectorFlash<MetaCallbackOnClickUI>();
			metaCallbacksCreated = true;
		}
		// A screen built from a visual id starts with clicks enabled, registers with the manager
		// under the debug name "Screens" and renders into defaultUIContainer, which must already
		// be set.
		hasAllClicksEnabled = true;
		manager.debugName = "Screens";
		manager.add(this);
		renderComponent = RenderComponent.addToActor(this, defaultUIContainer, visualId);
		renderComponent.animView.fps = 30;
		visual = renderComponent.animView.anim;
	}

	public virtual void blockMouseInput()
	{
		// The no-op MOUSE_DOWN listener and a 4000 by 4000 hit area from the origin make this
		// visual take presses over that whole area.
		visual.addEventListener(MouseEvent.MOUSE_DOWN, new ActionCallable(doNothing));
		visual.hitArea.x = 0f;
		visual.hitArea.y = 0f;
		visual.hitArea.width = 4000f;
		visual.hitArea.height = 4000f;
	}

	private void doNothing()
	{
	}

	public override void destroy()
	{
		base.destroy();
		// The new ActionCallable equals the one added in blockMouseInput because both wrap the
		// same method on this object.
		enableAllClicks(false);
		visual.removeEventListener(MouseEvent.MOUSE_DOWN, new ActionCallable(doNothing));
	}

	public virtual MetaCallbackOnClickUI registerClick(DisplayObject pVisual, ICallable fctOnClick)
	{
		return registerClickWithCallback(pVisual, new Callback(fctOnClick, null, null));
	}

	public virtual MetaCallbackOnClickUI registerClick(DisplayObject pVisual, Delegate fctOnClick)
	{
		return registerClickWithCallback(pVisual, new Callback(fctOnClick));
	}

	public virtual MetaCallbackOnClickUI registerClickWithCallback(DisplayObject pVisual, Callback fctOnClick)
	{
		MetaCallbackOnClickUI metaCallbackOnClickUI = new MetaCallbackOnClickUI(pVisual, fctOnClick);
		// Callbacks are kept in registration order; registering the same visual twice adds two
		// entries.
		metaCallbacks.push(metaCallbackOnClickUI);
		return metaCallbackOnClickUI;
	}

	public virtual void enableAllClicks(bool b)
	{
		hasAllClicksEnabled = b;
		// The flag is stored even when no callbacks are registered.
		for (int i = 0; i < metaCallbacks.length; i++)
		{
			MetaCallbackOnClickUI metaCallbackOnClickUI = metaCallbacks[i];
			metaCallbackOnClickUI.enable(b);
		}
	}

	/// <summary>
	/// Searches linearly by reference and returns the first entry registered for d, or null when
	/// none matches or the list is empty.
	/// </summary>
	public virtual MetaCallbackOnClickUI getCallbackFromVisual(DisplayObject d)
	{
		int i = 0;
		MetaCallbackOnClickUI result;
		MetaCallbackOnClickUI metaCallbackOnClickUI;
		while (true)
		{
			if (i < metaCallbacks.length)
			{
				metaCallbackOnClickUI = metaCallbacks[i];
				if (metaCallbackOnClickUI.visual == d)
				{
					result = metaCallbackOnClickUI;
					break;
				}
				i++;
				continue;
			}
			result = null;
			break;
		}
		return result;
	}
}
