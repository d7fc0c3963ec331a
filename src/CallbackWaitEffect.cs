/*
 * Runs a callback after a count of update ticks rather than clock time, then removes itself from
 * its actor. The static helpers build the Callback and attach the component.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class CallbackWaitEffect : ActorComponent
{
	public Callback callback;

	public double wait;

	public bool relatedToGameSpeed;

	public CallbackWaitEffect()
	{
		relatedToGameSpeed = true;
	}

	public override void update()
	{
		base.update();
		// Each tick subtracts the game speed, or 1 when not tied to it; with wait 3 and speed 0.5
		// the callback runs on the sixth update.
		wait -= ((!relatedToGameSpeed) ? 1f : GameSpeed.getSpeed());
		if (!(wait > 0.0))
		{
			// A null callback is allowed; the component is still removed when the count runs out.
			if (callback != null)
			{
				callback.call();
			}
			actor.removeComponent(this);
		}
	}

	public static CallbackWaitEffect addWaitCallbackToActor(Actor actor, Callback callback, double wait)
	{
		CallbackWaitEffect callbackWaitEffect = new CallbackWaitEffect();
		callbackWaitEffect.callback = callback;
		callbackWaitEffect.wait = wait;
		actor.addComponent(callbackWaitEffect);
		return callbackWaitEffect;
	}

	public static CallbackWaitEffect addWaitCallFctToActor(Actor actor, ICallable fct, double wait)
	{
		return addWaitCallbackToActor(actor, new Callback(fct, null, null), wait);
	}

	public static CallbackWaitEffect addWaitCallFctToActor(Actor actor, Delegate fct, double wait)
	{
		return addWaitCallbackToActor(actor, new Callback(fct), wait);
	}
}
