/*
 * Jitters its actor by a new random offset on every update for as long as it stays attached. Each
 * update first takes off the previous offset, so the actor does not drift. It then adds an offset
 * of up to half the force either way on each axis.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectShakeConstant : ActorComponent
{
	public float shakeForceX;

	public float shakeForceY;

	public float shakeAppliedX;

	public float shakeAppliedY;

	public EffectShakeConstant()
	{
	}

	public override void update()
	{
		base.update();
		actor.px -= shakeAppliedX;
		actor.py -= shakeAppliedY;
		// Math.random() is in [0, 1), so a force of 10 gives an offset in [-5, 5).
		shakeAppliedX = Math.random() * shakeForceX - shakeForceX * 0.5f;
		shakeAppliedY = Math.random() * shakeForceY - shakeForceY * 0.5f;
		actor.px += shakeAppliedX;
		actor.py += shakeAppliedY;
	}

	public static EffectShakeConstant addToActor(Actor actor, int shakeX, int shakeY)
	{
		EffectShakeConstant effectShakeConstant = new EffectShakeConstant();
		effectShakeConstant.shakeForceX = shakeX;
		effectShakeConstant.shakeForceY = shakeY;
		actor.addComponent(effectShakeConstant);
		return effectShakeConstant;
	}
}
