using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the display tree. The transform keeps world coordinates (y up), so y and the meta
/// transforms are negated against Flash coordinates. Listeners are kept per event id as arrays of
/// Callback, replaced on every change, so an array handed out is never modified.
/// </summary>
[Serializable]
public class DisplayObject
{
	[NonSerialized]
	private static UnityScript.Lang.Array _noListener = new UnityScript.Lang.Array();

	public string name;
	public DisplayObjectContainer parent;
	public DisplayObject prevSibling;
	public DisplayObject nextSibling;
	public DisplayObject tempNext;
	public Transform2D transform;
	public Rectangle hitArea;
	public float regX;
	public float regY;
	public bool visible;
	public bool mouseEnabled;
	public bool cacheAsBitmap;
	public bool startTextFieldBatch;
	public bool endTextFieldBatch;
	public MetaDisplayObject metaDisplayObject;
	public MetaCachedGO metaGo;
	public bool hasMetaGo;
	public ColliderListener colListener;

	// Set by the parent's timeline: the frame entry this child was placed from and the stored
	// frame that last kept it. scripted is raised when code moves it, so the timeline stops
	// moving it.
	internal MetaDisplayObject timelineMeta;
	internal MetaMovieClipFrame timelineFrame;
	internal bool scripted;

	private int _resolutionOffsetX;
	private int _resolutionOffsetY;
	private Dictionary<int, UnityScript.Lang.Array> _listeners;

	public DisplayObject()
	{
		name = string.Empty;
		transform = new Transform2D();
		hitArea = new Rectangle();
		visible = true;
		mouseEnabled = true;
	}

	/// <summary>
	/// Also resets what a pooled object kept from its previous use: listeners, offsets, flags and
	/// its cached game object.
	/// </summary>
	public virtual void LoadFromMeta(MetaDisplayObject m)
	{
		metaDisplayObject = m;
		name = m.name;
		visible = true;
		mouseEnabled = true;
		cacheAsBitmap = false;
		scripted = false;
		timelineMeta = null;
		timelineFrame = null;
		_resolutionOffsetX = 0;
		_resolutionOffsetY = 0;
		_listeners = null;
		hitArea.x = 0;
		hitArea.y = 0;
		hitArea.width = 0;
		hitArea.height = 0;
		if (hasMetaGo)
			metaGo.displayObject = null;
		metaGo = null;
		hasMetaGo = false;
		LoadTransform(m.transform);
	}

	internal void LoadTransform(Meta2DTransform t)
	{
		if (t == null)
		{
			transform.Dispose();
			transform.colorTransform.Dispose();
		}
		else
			transform.LoadFromTransform(t);
		transform.x = transform.x + _resolutionOffsetX;
		transform.y = transform.y - _resolutionOffsetY;
	}

	public virtual void onEnterFrame()
	{
	}

	public virtual float x
	{
		get { return transform.x - _resolutionOffsetX; }
		set
		{
			transform.x = value + _resolutionOffsetX;
			scripted = true;
		}
	}

	public virtual float y
	{
		get { return -_resolutionOffsetY - transform.y; }
		set
		{
			transform.y = -(value + _resolutionOffsetY);
			scripted = true;
		}
	}

	public virtual float scaleX
	{
		get { return transform.scaleX; }
		set
		{
			transform.scaleX = value;
			scripted = true;
		}
	}

	public virtual float scaleY
	{
		get { return transform.scaleY; }
		set
		{
			transform.scaleY = value;
			scripted = true;
		}
	}

	public virtual float rotation
	{
		get { return transform.rotation; }
		set
		{
			transform.rotation = value;
			scripted = true;
		}
	}

	public virtual float alpha
	{
		get { return transform.colorTransform.color.a; }
		set
		{
			transform.colorTransform.SetAlpha(value);
			scripted = true;
		}
	}

	/// <summary>
	/// A shift added to the shown position (x and y read without it), used to pin UI to the
	/// screen edges.
	/// </summary>
	public virtual int resolutionOffsetX
	{
		get { return _resolutionOffsetX; }
		set
		{
			transform.x = transform.x + value - _resolutionOffsetX;
			_resolutionOffsetX = value;
		}
	}

	public virtual int resolutionOffsetY
	{
		get { return _resolutionOffsetY; }
		set
		{
			transform.y = transform.y - (value - _resolutionOffsetY);
			_resolutionOffsetY = value;
		}
	}

	public virtual float width
	{
		get { return hitArea.width * scaleX; }
		set
		{
			if (hitArea.width != 0)
				scaleX = value / hitArea.width;
		}
	}

	public virtual float height
	{
		get { return hitArea.height * scaleY; }
	}

	public virtual bool isTextField
	{
		get { return false; }
	}

	public virtual bool isBitmap
	{
		get { return false; }
	}

	public virtual bool isShapeObject
	{
		get { return false; }
	}

	public virtual Stage stage
	{
		get
		{
			DisplayObject d = this;
			while (d.parent != null)
				d = d.parent;
			return d as Stage;
		}
	}

	private Matrix4x4 GetGlobalMatrix()
	{
		Matrix4x4 m = transform.GetMatrix();
		for (DisplayObject d = parent; d != null; d = d.parent)
			m = d.transform.GetMatrix() * m;
		return m;
	}

	public virtual Point localToGlobal(Point p)
	{
		Vector3 v = GetGlobalMatrix().MultiplyPoint3x4(new Vector3(p.x, -p.y, 0));
		return new Point(v.x, -v.y);
	}

	public virtual float mouseX
	{
		get { return GetGlobalMatrix().inverse.MultiplyPoint3x4(new Vector3(KeyManager.mousePos.x, -KeyManager.mousePos.y, 0)).x; }
	}

	public virtual float mouseY
	{
		get { return -GetGlobalMatrix().inverse.MultiplyPoint3x4(new Vector3(KeyManager.mousePos.x, -KeyManager.mousePos.y, 0)).y; }
	}

	public virtual void addEventListener(MetaFlashEvent e, Boo.Lang.ICallable fct)
	{
		addEventListener(e, fct, false, 0, false);
	}

	public virtual void addEventListener(MetaFlashEvent e, Boo.Lang.ICallable fct, bool useCapture, int priority, bool weakReference)
	{
		UnityScript.Lang.Array list = new UnityScript.Lang.Array((IEnumerable)GetListeners(e));
		list.push(new Callback(fct, this, null));
		if (_listeners == null)
			_listeners = new Dictionary<int, UnityScript.Lang.Array>();
		_listeners[e.id] = list;
	}

	/// <summary>
	/// Removes every listener whose callable equals fct, so a new wrapper around the same method
	/// matches.
	/// </summary>
	public virtual void removeEventListener(MetaFlashEvent e, Boo.Lang.ICallable fct)
	{
		if (_listeners == null)
			return;
		UnityScript.Lang.Array old = GetListeners(e);
		UnityScript.Lang.Array list = new UnityScript.Lang.Array();
		for (int i = 0; i < old.length; i++)
			if (!((Callback)old[i]).fct.Equals(fct))
				list.push(old[i]);
		_listeners[e.id] = list;
	}

	private UnityScript.Lang.Array GetListeners(MetaFlashEvent e)
	{
		UnityScript.Lang.Array list = null;
		if (_listeners != null && _listeners.TryGetValue(e.id, out list))
			return list;
		return _noListener;
	}

	public virtual UnityScript.Lang.Array GetAllMouseDownEvent()
	{
		return GetListeners(MouseEvent.MOUSE_DOWN);
	}

	public virtual UnityScript.Lang.Array GetAllMouseUpEvent()
	{
		return GetListeners(MouseEvent.MOUSE_UP);
	}

	public virtual UnityScript.Lang.Array GetAllMouseOverEvent()
	{
		return GetListeners(MouseEvent.MOUSE_OVER);
	}

	public virtual UnityScript.Lang.Array GetAllMouseOutEvent()
	{
		return GetListeners(MouseEvent.MOUSE_OUT);
	}

	public virtual bool hasMouseEvent
	{
		get
		{
			return GetAllMouseDownEvent().length > 0 || GetAllMouseUpEvent().length > 0 || GetAllMouseOverEvent().length > 0 || GetAllMouseOutEvent().length > 0;
		}
	}
}
