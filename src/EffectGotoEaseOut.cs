/*
 * Eases an actor's position toward a target by a fixed fraction of the remaining distance each
 * tick, optionally for a limited duration.
 */
using System;

[Serializable]
public class EffectGotoEaseOut : ActorComponent
{
	public Point @goto;

	public Point ease;

	public float duration;

	public EffectGotoEaseOut()
	{
		@goto = new Point();
		ease = new Point();
		duration = -1f;
		ease.x = 0.03f;
		ease.y = 0.03f;
	}

	public override void update()
	{
		base.update();
		// With the default 0.03, an actor at x 0 heading to 100 moves to 3, then 5.91; this step
		// is not scaled by game speed, unlike the duration.
		actor.px += (@goto.x - actor.px) * ease.x;
		actor.py += (@goto.y - actor.py) * ease.y;
		// A duration of zero or less, including the default -1, keeps the component running until
		// it is removed elsewhere.
		if (!(duration <= 0f))
		{
			duration -= GameSpeed.getSpeed();
			if (!(duration > 0f))
			{
				destroyAndRemoveFromActor();
			}
		}
	}

	public static EffectGotoEaseOut addToActor(Actor actor, double x, double y)
	{
		EffectGotoEaseOut effectGotoEaseOut = new EffectGotoEaseOut();
		effectGotoEaseOut.@goto.x = (float)x;
		effectGotoEaseOut.@goto.y = (float)y;
		actor.addComponent(effectGotoEaseOut);
		return effectGotoEaseOut;
	}
}
