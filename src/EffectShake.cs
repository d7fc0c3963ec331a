/*
 * Adds a fade to the random jitter of EffectShakeConstant. After each jitter both forces shrink by
 * speedFade and drop to zero once under 1, and the component removes itself when both are zero.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectShake : EffectShakeConstant
{
	public float speedFadeX;

	public float speedFadeY;

	public EffectShake()
	{
		speedFadeX = 0.9f;
		speedFadeY = 0.9f;
	}

	public override void start()
	{
		base.start();
	}

	public override void update()
	{
		base.update();
		shakeForceX *= speedFadeX;
		shakeForceY *= speedFadeY;
		// A force of 10 fades to 9, then 8.1, and so on, and is cut to 0 after 22 updates (10 ×
		// 0.9^22 ≈ 0.98).
		if (!(shakeForceX >= 1))
		{
			shakeForceX = 0;
		}
		if (!(shakeForceY >= 1))
		{
			shakeForceY = 0;
		}
		if (!(shakeForceX > 0) && !(shakeForceY > 0))
		{
			// Removed once both forces are zero, after undoing the last random offset.
			actor.px -= shakeAppliedX;
			actor.py -= shakeAppliedY;
			actor.removeComponent(this);
		}
	}

	public static EffectShake addToActor(Actor actor, int shakeX, int shakeY)
	{
		EffectShake effectShake = new EffectShake();
		effectShake.shakeForceX = shakeX;
		effectShake.shakeForceY = shakeY;
		actor.addComponent(effectShake);
		return effectShake;
	}
}
