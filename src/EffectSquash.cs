/*
 * Makes its actor's animation pulse by adding a sine-shaped offset to scaleX and the opposite
 * offset to scaleY. Each update takes off the previous step's offset, applies the current one and
 * then advances the angle, and destroy takes off the last offset. With numRevolution -1 it runs
 * until removed; otherwise it removes itself after that many full turns.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectSquash : ActorComponent
{
	public float rot;

	public float speedRot;

	public float xScaleMax;

	public float yScaleMax;

	public int numRevolution;

	private float scaleXApplied;

	private float scaleYApplied;

	public EffectSquash()
	{
		// At 30 per update one full turn of 360 takes 12 updates.
		speedRot = 30;
		xScaleMax = 0.1f;
		yScaleMax = -0.1f;
		numRevolution = -1;
	}

	public override void start()
	{
		base.start();
		applyChanges();
	}

	public override void update()
	{
		base.update();
		cancelPreviousChanges();
		applyChanges();
		calculateNextChanges();
	}

	private void calculateNextChanges()
	{
		rot += speedRot;
		// A turn is counted only when rot passes 360: from 330 it reaches 360 and stays, and the
		// next step to 390 wraps to 30 and counts.
		if (!(rot <= 360))
		{
			rot -= 360;
			checkToDestroyAfterRevolution();
		}
		if (!(rot >= 0))
		{
			rot += 360;
		}
	}

	private void checkToDestroyAfterRevolution()
	{
		// -1 means no limit, and counts of 0 and 1 both end at the first completed turn.
		if (numRevolution == -1)
		{
			return;
		}
		numRevolution--;
		if (numRevolution <= 0)
		{
			destroyAndRemoveFromActor();
		}
	}

	private void applyChanges()
	{
		scaleXApplied = MyMath.mySin(rot) * xScaleMax;
		scaleYApplied = MyMath.mySin(rot) * yScaleMax;
		// For a mirrored sprite with a non-positive scaleX, the x offset is subtracted so it
		// widens the same way as an unmirrored one.
		if (!(actor.renderComponent.animView.scaleX <= 0))
		{
			actor.renderComponent.animView.scaleX += scaleXApplied;
			actor.renderComponent.animView.scaleY += scaleYApplied;
		}
		else
		{
			actor.renderComponent.animView.scaleX -= scaleXApplied;
			actor.renderComponent.animView.scaleY += scaleYApplied;
		}
	}

	private void cancelPreviousChanges()
	{
		if (!(actor.renderComponent.animView.scaleX <= 0))
		{
			actor.renderComponent.animView.scaleX -= scaleXApplied;
			actor.renderComponent.animView.scaleY -= scaleYApplied;
		}
		else
		{
			actor.renderComponent.animView.scaleX += scaleXApplied;
			actor.renderComponent.animView.scaleY -= scaleYApplied;
		}
	}

	public override void destroy()
	{
		base.destroy();
		cancelPreviousChanges();
	}

	public static EffectSquash addToActor(Actor actor)
	{
		EffectSquash effectSquash = new EffectSquash();
		actor.addComponent(effectSquash);
		return effectSquash;
	}
}
