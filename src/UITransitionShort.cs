/*
 * Runs a short full-screen transition animation that swaps one screen for another. Frame callbacks
 * drive it: at frame 20 the animation pauses, the outgoing screen is destroyed and playback
 * resumes after a wait of 5. At frame 25 it pauses again, the stored callback runs to build the
 * next screen, and playback resumes after another wait. At the end of the animation the transition
 * destroys itself. The static helpers create the transition and disable clicks on the outgoing
 * screen at once, so it can't be used while the animation covers it.
 */
using System;
using UnityEngine;

[Serializable]
public class UITransitionShort : UIBase
{
	public Callback callback;

	public UIBase uiToDestroy;

	public UITransitionShort() : base(AnimationFactory.ID_UI_TRANSITIONSHORT)
	{
		renderComponent.animView.addChildOnNewParent(DefaultMainGame.UI_CONTAINER_ABOVE);
		renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction(onIdle), this, null), 20);
		renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction(onIdle2), this, null), 25);
		renderComponent.animView.addEndCallback(new Callback(new CallableAction(destroy), this, null));
		renderComponent.animView.fps = 30;
		renderComponent.animView.registerSound(10, SfxFactory.ID_SFX_UI_TRANSITION_OPEN);
		renderComponent.animView.registerSound(28, SfxFactory.ID_SFX_TRANSITION_WOOSH_04);
		// On iPad the animation is enlarged and shifted to cover the wider screen. The iPhone 5
		// gets only a slight scale.
		if (ResolutionManager.isIPad())
		{
			renderComponent.animView.scaleX = 1.2f;
			renderComponent.animView.scaleY = 1.2f;
			renderComponent.xVisualOffset = -72f;
			renderComponent.yVisualOffset = -48f;
		}
		else if (ResolutionManager.isIPhone5())
		{
			renderComponent.animView.scaleX = 1.03f;
			renderComponent.animView.scaleY = 1.03f;
		}
	}

	private void onIdle()
	{
		renderComponent.animView.stop();
		renderComponent.animView.timeBased = false;
		if (uiToDestroy != null)
		{
			uiToDestroy.destroy();
		}
		// Playback is resumed by a delayed call rather than here, so the paused frame stays on
		// screen for the wait.
		CallbackWaitEffect.addWaitCallFctToActor(this, play, 5);
	}

	private void onIdle2()
	{
		renderComponent.animView.stop();
		callback.call();
		CallbackWaitEffect.addWaitCallFctToActor(this, play, 5);
	}

	private void play()
	{
		renderComponent.animView.play();
	}

	/// <summary>
	/// Activator.CreateInstance needs a public parameterless constructor on the given type. The new
	/// instance is not kept here.
	/// </summary>
	public static void createClass(Type pClass)
	{
		Activator.CreateInstance(pClass);
	}

	public static UITransitionShort transitionTo(UIBase uiToDestroy, Type screen)
	{
		return transitionToCallback(uiToDestroy, new Callback(new CallableAction(args => createClass((Type)args[0])), typeof(UITransitionShort), new Type[] { screen }));
	}

	public static UITransitionShort transitionToCallback(UIBase uiToDestroy, Callback callback)
	{
		UITransitionShort transition = new UITransitionShort();
		transition.callback = callback;
		transition.uiToDestroy = uiToDestroy;
		if (uiToDestroy != null)
		{
			uiToDestroy.enableAllClicks(false);
		}
		return transition;
	}
}
