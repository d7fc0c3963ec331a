/*
 * Wraps one pooled FlashAnimation inside a parent container and drives its timeline itself. The
 * clip is kept stopped, and update() advances it one frame at a time, either from elapsed game
 * time at fps or once per call. setAnim swaps animations, returns the old one to AnimationManager
 * and clears all callbacks. refresh writes x, y, scale and rotation to the clip only when they
 * have changed. End callbacks run once when the last frame is reached; frame callbacks run on
 * matching frames and are removed unless marked repeat.
 */
using System;
using Array = UnityScript.Lang.Array;

[Serializable]
public class FlashAnimationView
{
	public string debugAnimName = string.Empty;
	public DisplayObjectContainer visual;
	public FlashAnimation anim;
	/// <summary>
	/// -1 means no animation; hasAnim() tests this id, not whether anim is null.
	/// </summary>
	public int animId = -1;
	public double x, y, scaleX, scaleY, rotation;
	public float fps = 60;
	public bool timeBased = true;
	public bool isPlaying;
	public bool isLooping;
	public int loops;
	public Rectangle bounds;
	public bool controlChildrenTimeLineRecursively = false;
	public VectorFlash<Callback> callbackOnEnd;
	public VectorFlash<FlashAnimationViewCallback> callbackOnFrame;
	
	/// <summary>
	/// Last values written to the clip. They start at 0, so the first refresh writes a default
	/// scale of 1 again.
	/// </summary>
	double oldX, oldY, oldScaleX, oldScaleY, oldRotation;
	double timeLastFrame;
	/// <summary>
	/// Classes whose instances nextFrameChildren skips; filled by setChildToFrame and not emptied
	/// anywhere in this class.
	/// </summary>
	Array childrenToNotUpdate = new Array();
	
	public FlashAnimationView(DisplayObjectContainer parentVisual)
	{
		visual = parentVisual;
		anim = null;
		animId = -1;
		x = 0;
		y = 0;
		scaleX = 1;
		scaleY = 1;
		rotation = 0;
		callbackOnEnd = new VectorFlash<Callback>();
		callbackOnFrame = new VectorFlash<FlashAnimationViewCallback>();
		bounds = new Rectangle();
		isPlaying = true;
		isLooping = true;
		loops = 0;
		controlChildrenTimeLineRecursively = false;
	}
	
	[NonSerialized]
	public static Array tempArray = new Array();
	
	public virtual void destroy()
	{
		destroyAnimation();
	}
	
	public virtual void destroyAnimation()
	{
		if (hasAnim())
		{
			// Nested clips are rewound and rotation reset before the clip is returned to the pool.
			recurStop(anim);
			gotoAndStop(1);
			stop();
			anim.rotation = 0;
			// Pooled first, then removed from the display list; clearing animId makes hasAnim()
			// false.
			AnimationManager.destroy(anim);
			visual.removeChild(anim);
			anim = null;
			animId = -1;
		}
	}
	
	public virtual void recurStop(MovieClip mc)
	{
		for (int j = 0; j < mc.numChildren; j++)
		{
			var child = mc.getChildAt(j) as MovieClip;
			if (child != null)
			{
				recurStop(child);
				child.gotoAndStop(1);
			}
		}
	}
	
	public virtual void recurPlay(MovieClip mc)
	{
		for (int j = 0; j < mc.numChildren; j++)
		{
			var child = mc.getChildAt(j) as MovieClip;
			if (child != null)
			{
				recurPlay(child);
				child.gotoAndPlay(1);
			}
		}
	}
	
	public virtual void addEndCallback(Callback callback)
	{
		callbackOnEnd.push(callback);
	}

	public virtual void addCallbackOnFrame(Callback callback, int frame)
	{
		addCallbackOnFrameRepeat(callback, frame, false);
	}
	
	public virtual void addCallbackOnFrameRepeat(Callback callback, int frame, bool repeat)
	{
		callbackOnFrame.push(new FlashAnimationViewCallback(callback, frame, repeat));
	}
	
	public virtual void registerSound(int frame, int idSfx)
	{
		addCallbackOnFrameRepeat
		(
			new Callback(JukeBox.playSound, typeof(JukeBox), (Array) new int[] { idSfx }),
			frame,
			true
		);
	}
	
	/// <summary>
	/// Setting the current id again does nothing and keeps its callbacks. Any other id, including
	/// -1, destroys the current clip and drops every callback, so register callbacks after setAnim.
	/// </summary>
	public virtual void setAnim(int idAnim)
	{
		if (idAnim != animId)
		{
			destroyAnimation();
			animId = idAnim;
			debugAnimName = string.Empty;
			if (idAnim != -1)
			{
				anim = AnimationManager.createAnimation(idAnim);
				// Nested clips restart and play on their own, while the top clip is stopped below
				// and stepped only by this view.
				recurPlay(anim);
				visual.addChild(anim);
				bounds.width = anim.width;
				bounds.height = anim.height;
				anim.x = (float) x;
				anim.y = (float) y;
				anim.scaleX = (float) scaleX;
				anim.scaleY = (float) scaleY;
				anim.stop();
				// A one-frame animation starts paused.
				isPlaying = anim.totalFrames > 1;
				loops = 0;
				if (VersionInfo.isDebug && !VersionInfo.isMobile)
				{
					// Takes the segment after '::' in the clip's qualified class name, for
					// debugging.
					var arr = FlashUtils.mySplit(FlashUtils.myGetQualifiedClassName(anim), "::");
					if (arr.length > 0)
						debugAnimName = "> " + FlashUtils.mySplit(FlashUtils.myGetQualifiedClassName(anim), "::")[1];
				}
			}
			callbackOnEnd = new VectorFlash<Callback>();
			callbackOnFrame = new VectorFlash<FlashAnimationViewCallback>();
			// Restarts the frame clock so the first time-based update does not catch up on earlier
			// time.
			timeLastFrame = GameSpeed.getTime();
		}
	}
	
	public virtual void update()
	{
		if (!hasAnim())
			return;
		if (isPlaying)
		{
			// Time-based playback catches up with several frames after a slow tick; otherwise one
			// frame per update.
			if (timeBased) checkNextFrame();
			else gotoNextFrame();
		}
		refresh();
	}
	
	public virtual void refresh()
	{
		if (!hasAnim())
			return;
		refreshPosition();
		refreshScale();
		refreshRotation();
		bounds.x = anim.x;
		bounds.y = anim.y;
	}
	
	void refreshPosition()
	{
		if (x != oldX || y != oldY)
		{
			anim.x = (float) x;
			anim.y = (float) y;
			oldX = x;
			oldY = y;
		}
	}
	
	void refreshScale()
	{
		if (scaleX != oldScaleX || scaleY != oldScaleY)
		{
			anim.scaleX = (float) scaleX;
			anim.scaleY = (float) scaleY;
			oldScaleX = scaleX;
			oldScaleY = scaleY;
		}
	}
	
	/// <summary>
	/// Wraps rotation into 0..360 before comparing: -90 becomes 270, and 725 becomes 365, then 5.
	/// </summary>
	void refreshRotation()
	{
		while (rotation > 360) rotation -= 360;
		while (rotation < 0) rotation += 360;
		if (rotation != oldRotation)
		{
			anim.rotation = (float) rotation;
			oldRotation = rotation;
		}
	}
	
	void checkNextFrame()
	{
		// Each step is 1000/fps time units; at 60 fps, falling 50 units behind runs about three
		// frames. The loop stops early if a callback stops playback.
		while (timeLastFrame < GameSpeed.getTime() && isPlaying)
		{
			timeLastFrame += 1000 / fps;
			gotoNextFrame();
		}
	}

	void gotoNextFrame()
	{
		// A looping clip rewinds to frame 1 without running frame-1 callbacks. End callbacks are
		// consumed, so each runs once, and the hasAnim check covers a callback that removed the
		// animation.
		if (isOnLastFrame())
		{
			if (isLooping)
				anim.gotoAndStop(1);
			checkEndCallbacks();
			loops += 1;
			if (!hasAnim())
				return;
		}
		else
		{
			anim.nextFrame();
			checkOnFrameCallbacks();
			if (controlChildrenTimeLineRecursively)
				nextFrameChildren(anim);
		}
	}
	
	public virtual void nextFrameChildren(MovieClip mcParent)
	{
		for (int i = 0; i < mcParent.numChildren; i++)
		{
			MovieClip mcChild = mcParent.getChildAt(i) as MovieClip;
			if (mcChild != null)
				if (!Utils.myIsInstanceOfClassDisplayObjectList(mcChild, childrenToNotUpdate))
				{
					// Children wrap to frame 1 after their own last frame, whether or not the view
					// loops.
					if (mcChild.currentFrame == mcChild.totalFrames)
						mcChild.gotoAndStop(1);
					else
						mcChild.gotoAndStop(mcChild.currentFrame + 1);
					nextFrameChildren(mcChild);
				}
		}
	}
	
	void checkEndCallbacks()
	{
		while (callbackOnEnd.length > 0)
			callbackOnEnd.shift().call();
	}
	
	void checkOnFrameCallbacks()
	{
		FlashAnimationViewCallback callback;
		// Going backwards lets a one-shot callback be spliced out without skipping the next one.
		for (int i = callbackOnFrame.length - 1; i >= 0; --i)
			if ((callback = callbackOnFrame[i]).frame == getCurrentFrame())
			{
				callback.callback.call();
				if (!callback.repeat)
					callbackOnFrame.splice(i, 1);
			}
	}
	
	public virtual void setChildToFrame(Array classes, int frame)
	{
		// Matching children are frozen on the frame and excluded from recursive stepping, so
		// nextFrameChildren will not move them.
		addChildrenClassToNotUpdate(classes);
		while (tempArray.length > 0)
			tempArray.pop();
		// The shared static scratch array is emptied first, so results from an earlier call do not
		// carry over.
		tempArray = getChildOfClassesRecur(anim, classes, tempArray);
		for (int i = 0; i < tempArray.length; i++)
		{
			MovieClip mcChild = tempArray[i] as MovieClip;
			mcChild.gotoAndStop(frame);
		}
	}
	
	void addChildrenClassToNotUpdate(Array classes)
	{
		bool alreadyInArray = false;
		for (int i = 0; i < classes.length; i++)
		{
			alreadyInArray = false;
			for (int j = 0; j < childrenToNotUpdate.length; j++)
				if (childrenToNotUpdate[j] == classes[i])
				{
					alreadyInArray = true;
					break;
				}
			if (!alreadyInArray)
				childrenToNotUpdate.push(classes[i]);
		}
	}
	
	public virtual bool hasAnim()
	{
		return animId != -1;
	}
	
	public virtual int getCurrentFrame()
	{
		// With no animation the view reports frame 1 of 1.
		return hasAnim() ? anim.currentFrame : 1;
	}
	
	public virtual int getNbFrames()
	{
		return hasAnim() ? anim.totalFrames : 1;
	}
	
	public virtual bool isOnLastFrame()
	{
		return hasAnim() ? getCurrentFrame() >= anim.totalFrames : false;
	}
	
	public virtual void gotoAndPlay(int frame)
	{
		// The clip itself stays stopped on the frame; only this view's clock resumes, starting
		// from now.
		play();
		anim.gotoAndStop(frame);
	}
	
	public virtual void gotoAndStop(int frame)
	{
		stop();
		anim.gotoAndStop(frame);
	}
	
	public virtual void stop()
	{
		isPlaying = false;
	}
	
	public virtual void play()
	{
		isPlaying = true;
		timeLastFrame = GameSpeed.getTime();
	}
	
	public virtual void addChildOnNewParent(DisplayObjectContainer newParent)
	{
		if (hasAnim())
		{
			visual.removeChild(anim);
			newParent.addChild(anim);
		}
		visual = newParent;
	}
	
	public virtual void sendToBack()
	{
		visual.addChildAt(anim, 0);
	}
	
	public virtual void cacheAsBmpOnLastFrame()
	{
		// Turns on bitmap caching the next time the animation reaches its last frame.
		addEndCallback(new Callback(cacheAsBmp, this, new Array(true)));
	}
	
	public virtual void cacheAsBmp(bool b)
	{
		anim.cacheAsBitmap = b;
	}
	
	/// <summary>
	/// Direct children only; a child matching two of the classes is pushed twice.
	/// </summary>
	public static Array getChildOfClasses(DisplayObjectContainer parent, Array classes, Array output)
	{
		while (output.length > 0)
			output.pop();
		for (int j = 0; j < parent.numChildren; j++)
		{
			DisplayObject child = parent.getChildAt(j);
			for (int i = 0; i < classes.length; i++)
			{
				Type aClass = (Type) classes[i];
				if (Utils.myIsInstanceOfClassDisplayObject(child, aClass))
					output.push(child);
			}
		}
		return output;
	}
	
	/// <summary>
	/// Appends without clearing output. A matching child is not searched further, while a
	/// non-matching container is searched once for each listed class.
	/// </summary>
	public static Array getChildOfClassesRecur(DisplayObjectContainer parent, Array classes, Array output)
	{
		for (int j = 0; j < parent.numChildren; j++)
		{
			DisplayObject child = parent.getChildAt(j);
			for (int i = 0; i < classes.length; i++)
			{
				Type aClass = (Type) classes[i];
				if (Utils.myIsInstanceOfClassDisplayObject(child, aClass))
					output.push(child);
				else
				{
					DisplayObjectContainer childContainer = child as DisplayObjectContainer;
					if (childContainer != null)
						getChildOfClassesRecur(childContainer, classes, output);
				}
			}
		}
		return output;
	}
}
