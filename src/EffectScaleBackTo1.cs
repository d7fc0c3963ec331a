/*
 * Sets a display object to a given scale and eases it back to 1. Each update closes 30% of the
 * remaining gap, and the effect removes itself once both axes are close to 1. destroy writes
 * exactly 1 to both axes, so the scale always ends at 1 wherever the easing stopped.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectScaleBackTo1 : ActorComponent
{
	public DisplayObject displayObj;

	public double scaleX;

	public double scaleY;

	public float ease;

	public float threshold;

	public EffectScaleBackTo1()
	{
		ease = 0.3f;
		threshold = 0.1f;
	}

	public override void start()
	{
		base.start();
		displayObj.scaleX = (float)scaleX;
		displayObj.scaleY = (float)scaleY;
	}

	public override void update()
	{
		base.update();
		// Starting from 2, scaleX goes 1.7, 1.49, 1.343. The gap shrinks as 0.7^n, so it drops
		// under 0.01 after 13 updates.
		displayObj.scaleX += (1 - displayObj.scaleX) * ease;
		displayObj.scaleY += (1 - displayObj.scaleY) * ease;
		// The x test uses 0.01 and the y test uses the threshold field, which defaults to 0.1.
		if (!(Math.abs(displayObj.scaleX - 1) > 0.01f) && !(Math.abs(displayObj.scaleY - 1) > threshold))
		{
			destroyAndRemoveFromActor();
		}
	}

	public override void destroy()
	{
		base.destroy();
		displayObj.scaleX = 1;
		displayObj.scaleY = 1;
	}

	public static EffectScaleBackTo1 addToActor(Actor actor, double scaleX, double scaleY)
	{
		EffectScaleBackTo1 effectScaleBackTo = new EffectScaleBackTo1();
		effectScaleBackTo.displayObj = actor.renderComponent.animView.anim;
		effectScaleBackTo.scaleX = scaleX;
		effectScaleBackTo.scaleY = scaleY;
		actor.addComponent(effectScaleBackTo);
		return effectScaleBackTo;
	}

	public static EffectScaleBackTo1 addToActorWithSpecificMc(Actor actor, DisplayObject displayObject, double scaleX, double scaleY)
	{
		// Reuses addToActor and then points the effect at the given display object instead of the
		// actor's animation.
		EffectScaleBackTo1 effectScaleBackTo = addToActor(actor, scaleX, scaleY);
		effectScaleBackTo.displayObj = displayObject;
		return effectScaleBackTo;
	}
}
