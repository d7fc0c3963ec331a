/*
 * Fading version of EffectShakeConstantUI. Each update jitters the visual, shrinks both forces by
 * speedFade, zeroes any force under 1, and removes the component once both are zero.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectShakeUI : EffectShakeConstantUI
{
	public float speedFadeX;

	public float speedFadeY;

	public EffectShakeUI()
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
		// The reduced forces only affect the next update's jitter, because base.update has already
		// drawn this one.
		shakeForceX *= speedFadeX;
		shakeForceY *= speedFadeY;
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
			// As in EffectShake the last offset is removed, here through destroy.
			destroyAndRemoveFromActor();
		}
	}

	public static EffectShakeUI addToActor(Actor actor, DisplayObject visual, int shakeX, int shakeY)
	{
		EffectShakeUI effectShakeUI = new EffectShakeUI();
		effectShakeUI.shakeForceX = shakeX;
		effectShakeUI.shakeForceY = shakeY;
		effectShakeUI.visual = visual;
		actor.addComponent(effectShakeUI);
		return effectShakeUI;
	}
}
