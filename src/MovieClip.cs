using System;

/// <summary>
/// Frames are 1-based. Entering a frame, by playing or by a goto, shows the children of its
/// stored frame: a child of the same name and symbol as one already shown is kept (it takes the
/// new frame's transform unless code has moved it), others are made through
/// SymbolManager.CreateNewSymbol, and timeline children missing from the frame are removed.
/// Children added by code are left alone.
/// </summary>
[Serializable]
public class MovieClip : DisplayObjectContainer
{
	public MetaMovieClip metaMovieClip;
	public bool buttonMode;
	public bool useHandCursor;
	private int _currentFrame;
	private bool _isPlaying;
	private MetaMovieClipFrame _shownFrame;

	public MovieClip()
	{
		_currentFrame = 1;
	}

	public override void LoadFromMeta(MetaDisplayObject m)
	{
		base.LoadFromMeta(m);
		while (firstChild != null)
			removeChild(firstChild);
		metaMovieClip = m as MetaMovieClip;
		_shownFrame = null;
		SetHitAreaFromBounds();
		EnterFrame(1, true);
	}

	public override void onEnterFrame()
	{
		if (_isPlaying)
			EnterFrame(_currentFrame >= totalFrames ? 1 : _currentFrame + 1, true);
	}

	public virtual void gotoAndStop(int frame)
	{
		EnterFrame(frame, false);
	}

	public virtual void gotoAndStop(string label)
	{
		EnterFrame(metaMovieClip.GetFrame(label), false);
	}

	public virtual void gotoAndPlay(int frame)
	{
		EnterFrame(frame, true);
	}

	public virtual void gotoAndPlay(string label)
	{
		EnterFrame(metaMovieClip.GetFrame(label), true);
	}

	public virtual void nextFrame()
	{
		EnterFrame(_currentFrame + 1, false);
	}

	public virtual void play()
	{
		_isPlaying = true;
	}

	public virtual void stop()
	{
		_isPlaying = false;
	}

	public virtual int currentFrame
	{
		get { return _currentFrame; }
	}

	public virtual int totalFrames
	{
		get { return metaMovieClip == null ? 1 : metaMovieClip.numFrames; }
	}

	private void EnterFrame(int frame, bool playing)
	{
		if (frame > totalFrames)
			frame = totalFrames;
		if (frame < 1)
			frame = 1;
		_currentFrame = frame;
		_isPlaying = playing;
		if (metaMovieClip == null)
			return;
		if (metaMovieClip.stopOnEnter[frame - 1])
			_isPlaying = false;
		ShowFrame(metaMovieClip.GetMetaFrame(frame));
	}

	private void ShowFrame(MetaMovieClipFrame f)
	{
		if (f == _shownFrame)
			return;
		_shownFrame = f;
		DisplayObject prev = null;
		DisplayObject c = null;
		MetaDisplayObject e = null;
		for (int i = 0; i < f.metaDisplayObjects.Length; i++)
		{
			e = f.metaDisplayObjects[i];
			if (e == null)
				continue;
			c = FindTimelineChild(e, f);
			if (c == null)
			{
				c = SymbolManager.getInstance().CreateNewSymbol(e);
				addChildAt(c, prev == null ? 0 : getChildIndex(prev) + 1);
				c.name = e.name;
				c.LoadTransform(e.transform);
			}
			else if (c.timelineMeta != e && !c.scripted)
				c.LoadTransform(e.transform);
			c.timelineMeta = e;
			c.timelineFrame = f;
			prev = c;
		}
		c = firstChild;
		while (c != null)
		{
			DisplayObject next = c.nextSibling;
			if (c.timelineMeta != null && c.timelineFrame != f)
				removeChild(c);
			c = next;
		}
	}

	private DisplayObject FindTimelineChild(MetaDisplayObject e, MetaMovieClipFrame f)
	{
		for (DisplayObject c = firstChild; c != null; c = c.nextSibling)
			if (c.timelineMeta != null && c.timelineFrame != f && IsSameSymbol(c.timelineMeta, e))
				return c;
		return null;
	}

	private static bool IsSameSymbol(MetaDisplayObject a, MetaDisplayObject b)
	{
		return a.name == b.name && a.theClassId == b.theClassId && a.metaFlaId == b.metaFlaId && a.prefabId == b.prefabId && a.packedSpriteframe == b.packedSpriteframe && a.fontName == b.fontName;
	}

	/// <summary>
	/// The hit area is the union of the bounds of all stored frames, in the clip's own coordinates.
	/// </summary>
	private void SetHitAreaFromBounds()
	{
		bool any = false;
		float left = 0;
		float top = 0;
		float right = 0;
		float bottom = 0;
		MetaMovieClipFrame[] frames = metaMovieClip.metaMovieClipFrames;
		for (int i = 0; i < frames.Length; i++)
		{
			MetaRectangle b = frames[i].bounds;
			if (b.width == 0 && b.height == 0)
				continue;
			if (!any || b.x < left)
				left = b.x;
			if (!any || b.y < top)
				top = b.y;
			if (!any || b.x + b.width > right)
				right = b.x + b.width;
			if (!any || b.y + b.height > bottom)
				bottom = b.y + b.height;
			any = true;
		}
		hitArea.x = left;
		hitArea.y = top;
		hitArea.width = right - left;
		hitArea.height = bottom - top;
	}
}
