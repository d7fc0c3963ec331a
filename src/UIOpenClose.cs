/*
 * A screen whose animation plays an opening up to an idle frame and holds there. On close it plays
 * from a closing frame to the end, then runs callbackOnClose and destroys itself.
 */
using System;

[Serializable]
public class UIOpenClose : UIBase
{
	public int idleFrame;

	public int closeStartFrame;

	public Callback callbackOnClose;

	public UIOpenClose()
	{
	}

	public UIOpenClose(int visualId, int pIdleFrame, int pCloseStartFrame)
		: base(visualId)
	{
		// The repeating callback stops the animation each time it reaches the idle frame, which
		// holds the screen open.
		renderComponent.animView.addCallbackOnFrameRepeat(new Callback(new ActionCallable(onIdle), this, null), pIdleFrame, true);
		idleFrame = pIdleFrame;
		closeStartFrame = pCloseStartFrame;
	}

	protected virtual void onIdle()
	{
		renderComponent.animView.stop();
	}

	public virtual void close()
	{
		enableAllClicks(false);
		renderComponent.animView.gotoAndPlay(closeStartFrame);
	}

	public virtual void closeWithCallbackOnEnd(Callback callback)
	{
		close();
		if (callback != null)
		{
			// The end callback is added after close has already jumped to the closing frames.
			renderComponent.animView.addEndCallback(callback);
		}
	}

	public override void update()
	{
		base.update();
		checkOnLastFrame();
	}

	public virtual void checkOnLastFrame()
	{
		// loops reaches 1 once the timeline has run to its end, which after close means the
		// closing frames have played.
		if (renderComponent.animView.loops >= 1)
		{
			if (callbackOnClose != null)
			{
				callbackOnClose.call();
			}
			destroy();
		}
	}
}
