/*
 * Moves its actor to a target point along an elastic in-out ease, then places it exactly on the
 * target and removes itself. addToActor stores the target, start takes the actor's position at
 * that moment as the origin, and update advances a progress value from 0 to 1.
 */
using Boo.Lang;
using System;
using System.Linq;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectGotoElastic : ActorComponent
{
	public Point to;

	public Point from;

	public Point delta;

	public double prct;

	public double prctMod;

	public EffectGotoElastic()
	{
		to = new Point();
		from = new Point();
		delta = new Point();
		prct = 0;
		prctMod = 0.05f;
	}

	public override void start()
	{
		base.start();
		from.x = actor.px;
		from.y = actor.py;
		delta.x = to.x - from.x;
		delta.y = to.y - from.y;
	}

	public override void update()
	{
		base.update();
		// With prctMod 0.05 the move lasts about 20 updates.
		prct += prctMod;
		actor.px = Easing.easeInOutElastic((float)prct, from.x, delta.x, 1, 0, 0.75f);
		actor.py = Easing.easeInOutElastic((float)prct, from.y, delta.y, 1, 0, 0);
		// Once progress reaches 1 the exact target is written, so the end position does not depend
		// on rounding in prct.
		if (!(prct < 1))
		{
			actor.px = to.x;
			actor.py = to.y;
			destroyAndRemoveFromActor();
		}
	}

	public static EffectGotoElastic addToActor(Actor actor, double x, double y)
	{
		EffectGotoElastic effectGotoElastic = new EffectGotoElastic();
		effectGotoElastic.to.x = (float)x;
		effectGotoElastic.to.y = (float)y;
		actor.addComponent(effectGotoElastic);
		return effectGotoElastic;
	}
}
