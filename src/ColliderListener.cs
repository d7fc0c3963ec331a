/*
 * Connects Unity mouse callbacks on a box collider to a DisplayObject's mouse handler lists,
 * turning each down, up, over or exit into a MouseEvent passed to every registered Callback.
 * Listeners are pooled, one per display object, in a static singly linked list.
 * GetColliderListener either reuses the display object's listener, reactivating it and marking it
 * used, or creates a GameObject with a BoxCollider and pushes it on the list head. CacheAll sweeps
 * the list: listeners not requested since the previous sweep are unlinked and destroyed, and the
 * rest are marked unused and deactivated. Each listener still needed must therefore be requested
 * again before the next CacheAll.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ColliderListener : MonoBehaviour
{
	[NonSerialized]
	private static ColliderListener _firstActiveCollider;

	public DisplayObject displayObj;

	public ColliderListener nextCollider;

	public BoxCollider boxCollider;

	public GameObject go;

	public Transform goTransform;

	/// <summary>
	/// Set by CacheAll and cleared by GetColliderListener; if it is still true at the next sweep,
	/// the listener is destroyed.
	/// </summary>
	public bool notUsed;

	private bool _wasOver;

	private bool _wasDown;

	public virtual void OnMouseDown()
	{
		// _wasDown and _wasOver stop repeated engine calls from sending the same event twice; up
		// fires only after a matching down.
		if (!_wasDown)
		{
			DoCallback(displayObj.GetAllMouseDownEvent());
			_wasDown = true;
		}
	}

	public virtual void OnMouseUp()
	{
		if (_wasDown)
		{
			DoCallback(displayObj.GetAllMouseUpEvent());
			_wasDown = false;
		}
	}

	public virtual void OnMouseOver()
	{
		if (!_wasOver)
		{
			DoCallback(displayObj.GetAllMouseOverEvent());
			_wasOver = true;
		}
	}

	/// <summary>
	/// Always sends the out event and resets both flags, so a later over or down fires again.
	/// </summary>
	public virtual void OnMouseExit()
	{
		DoCallback(displayObj.GetAllMouseOutEvent());
		_wasOver = false;
		_wasDown = false;
	}

	public virtual void OnTouchDown()
	{
		if (!_wasDown)
		{
			DoCallback(displayObj.GetAllMouseDownEvent());
			_wasDown = true;
		}
	}

	public virtual void OnTouchUp()
	{
		if (_wasDown)
		{
			DoCallback(displayObj.GetAllMouseUpEvent());
			_wasDown = false;
		}
	}

	public virtual void DoCallback(UnityScript.Lang.Array theArray)
	{
		for (int i = 0; i < theArray.length; i++)
		{
			Callback callback = (Callback)theArray[i];
			MouseEvent mouseEvent = new MouseEvent();
			mouseEvent.target = displayObj;
			mouseEvent.currentTarget = displayObj;
			// Each handler gets a fresh event whose target and currentTarget are both this display
			// object.
			callback.DoCallbackWithParams((UnityScript.Lang.Array)new MouseEvent[] { mouseEvent });
		}
	}

	public static ColliderListener GetColliderListener(DisplayObject d)
	{
		ColliderListener colliderListener = null;
		if (d.colListener != null)
		{
			d.colListener.notUsed = false;
			d.colListener.go.SetActive(true);
			return d.colListener;
		}
		GameObject gameObject = new GameObject();
		colliderListener = gameObject.AddComponent(typeof(ColliderListener)) as ColliderListener;
		BoxCollider boxCollider = gameObject.AddComponent(typeof(BoxCollider)) as BoxCollider;
		gameObject.name = "listeners_" + d.name;
		colliderListener.goTransform = gameObject.transform;
		colliderListener.goTransform.position = new Vector3(0f, 0f, 0f);
		colliderListener.boxCollider = boxCollider;
		colliderListener.displayObj = d;
		colliderListener.go = gameObject;
		d.colListener = colliderListener;
		colliderListener.nextCollider = _firstActiveCollider;
		_firstActiveCollider = colliderListener;
		return colliderListener;
	}

	public static void CacheAll()
	{
		ColliderListener current = _firstActiveCollider;
		ColliderListener previous = null;
		ColliderListener next = null;
		while (current != null)
		{
			next = current.nextCollider;
			if (current.notUsed)
			{
				if (previous != null)
				{
					previous.nextCollider = next;
				}
				else if (current == _firstActiveCollider)
				{
					_firstActiveCollider = next;
				}
				current.nextCollider = null;
				// Clearing the display object's reference makes a later GetColliderListener build
				// a new listener instead of returning the destroyed one.
				current.displayObj.colListener = null;
				UnityEngine.Object.Destroy(current.go);
			}
			else
			{
				current.notUsed = true;
				current.go.SetActive(false);
				previous = current;
			}
			current = next;
		}
	}
}
