/*
 * Jitters a DisplayObject instead of an actor, using whole-number offsets. Each update takes off
 * the previous offset before adding a new one. destroy takes off the last offset and zeroes it, so
 * the object goes back to where it started.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectShakeConstantUI : ActorComponent
{
	public float shakeForceX;

	public float shakeForceY;

	public int shakeAppliedX;

	public int shakeAppliedY;

	public DisplayObject visual;

	public EffectShakeConstantUI()
	{
	}

	public override void update()
	{
		base.update();
		visual.x -= shakeAppliedX;
		visual.y -= shakeAppliedY;
		// Flooring keeps the offsets whole, so a force of 10 gives values from -5 to 4.
		shakeAppliedX = (int)Math.floor(Math.random() * shakeForceX - shakeForceX * 0.5f);
		shakeAppliedY = (int)Math.floor(Math.random() * shakeForceY - shakeForceY * 0.5f);
		visual.x += shakeAppliedX;
		visual.y += shakeAppliedY;
	}

	public override void destroy()
	{
		base.destroy();
		visual.x -= shakeAppliedX;
		visual.y -= shakeAppliedY;
		shakeAppliedX = 0;
		shakeAppliedY = 0;
	}

	public static EffectShakeConstantUI addToActor(Actor actor, DisplayObject visual, int shakeX, int shakeY)
	{
		EffectShakeConstantUI effectShakeConstantUI = new EffectShakeConstantUI();
		effectShakeConstantUI.shakeForceX = shakeX;
		effectShakeConstantUI.shakeForceY = shakeY;
		effectShakeConstantUI.visual = visual;
		actor.addComponent(effectShakeConstantUI);
		return effectShakeConstantUI;
	}
}
