/*
 * Knocks its actor away by an offset that shrinks by 10% each update and removes itself once both
 * axes are under 0.1. Only the offset is tracked in kickbackApplied. Each update takes the old
 * offset off and adds the new one, so any other movement of the actor is kept, and destroy takes
 * off whatever offset remains.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectKickBack : ActorComponent
{
	public float kickbackForceX;

	public float kickbackForceY;

	public float kickbackAppliedX;

	public float kickbackAppliedY;

	public EffectKickBack()
	{
	}

	public override void start()
	{
		base.start();
		kickbackAppliedX = kickbackForceX;
		kickbackAppliedY = kickbackForceY;
		actor.px += kickbackAppliedX;
		actor.py += kickbackAppliedY;
	}

	public override void update()
	{
		base.update();
		kickbackForceX *= 0.9f;
		kickbackForceY *= 0.9f;
		actor.px -= kickbackAppliedX;
		actor.py -= kickbackAppliedY;
		kickbackAppliedX = kickbackForceX;
		kickbackAppliedY = kickbackForceY;
		actor.px += kickbackAppliedX;
		actor.py += kickbackAppliedY;
		// A force of 20 needs 51 updates to fall under 0.1 (20 × 0.9^51 ≈ 0.093).
		if (!(Math.abs(kickbackAppliedX) >= 0.1f) && !(Math.abs(kickbackAppliedY) >= 0.1f))
		{
			destroyAndRemoveFromActor();
		}
	}

	public override void destroy()
	{
		base.destroy();
		actor.px -= kickbackAppliedX;
		actor.py -= kickbackAppliedY;
	}

	public static EffectKickBack addToActor(Actor actor, int kickBackX, int kickBackY)
	{
		EffectKickBack effectKickBack = new EffectKickBack();
		effectKickBack.kickbackForceX = kickBackX;
		effectKickBack.kickbackForceY = kickBackY;
		actor.addComponent(effectKickBack);
		return effectKickBack;
	}
}
