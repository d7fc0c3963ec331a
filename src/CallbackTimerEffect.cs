/*
 * Runs a callback on an actor after a span measured by GameSpeed.getTime, either once or
 * repeatedly. The static helpers wrap a callable or delegate into a Callback, set the wait and
 * attach the component. On each tick, update then compares the elapsed time with the wait.
 */
using System;
using Boo.Lang;

[Serializable]
public class CallbackTimerEffect : ActorComponent
{
	public Callback callback;

	public double wait;

	public double timeAtStart;

	public bool isLoop;

	public CallbackTimerEffect()
	{
		isLoop = false;
		// The clock starts at construction, not when the component is attached or first updated.
		timeAtStart = GameSpeed.getTime();
	}

	public override void update()
	{
		base.update();
		float elapsed = (float)(GameSpeed.getTime() - timeAtStart);
		// Fires once elapsed reaches wait: with wait 2 and a start time of 10, the callback runs
		// on the first update at which getTime returns 12 or more.
		if (!(elapsed < wait))
		{
			callback.call();
			if (!isLoop)
			{
				destroyAndRemoveFromActor();
			}
			else
			{
				// A loop restarts from the current time, so any overshoot past wait is not carried
				// into the next period.
				timeAtStart = GameSpeed.getTime();
			}
		}
	}

	public static CallbackTimerEffect addWaitCallbackToActor(Actor actor, Callback callback, double wait)
	{
		CallbackTimerEffect callbackTimerEffect = new CallbackTimerEffect();
		callbackTimerEffect.callback = callback;
		callbackTimerEffect.wait = wait;
		actor.addComponent(callbackTimerEffect);
		return callbackTimerEffect;
	}

	public static CallbackTimerEffect addWaitCallFctToActor(Actor actor, ICallable fct, double wait)
	{
		return addWaitCallbackToActor(actor, new Callback(fct, null, null), wait);
	}

	public static CallbackTimerEffect addWaitCallFctToActor(Actor actor, Delegate fct, double wait)
	{
		return addWaitCallbackToActor(actor, new Callback(fct), wait);
	}
}
