/*
 * Pulses the scale of a chosen DisplayObject with the same sine offsets as EffectSquash, twice as
 * fast and twice as strong by default, and without the mirrored-scale branch. The three factories
 * chain together. addToActor targets the actor's animation, the next one takes any object, and the
 * last one also sets how many full turns run before removal, with -1 meaning no limit.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectSquashUI : ActorComponent
{
	public float rot;

	public float speedRot;

	public float xScaleMax;

	public float yScaleMax;

	public int numRevolution;

	public DisplayObject displayObj;

	private float scaleXApplied;

	private float scaleYApplied;

	public EffectSquashUI()
	{
		// At 60 per update a turn finishes every 6 updates.
		speedRot = 60;
		xScaleMax = 0.2f;
		yScaleMax = -0.2f;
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
		// The count happens on the step that goes past 360, e.g. 360 to 420, which wraps to 60.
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
		if (numRevolution == -1)
		{
			return;
		}
		// A count of 2 removes the effect at the end of the second turn.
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
		displayObj.scaleX += scaleXApplied;
		displayObj.scaleY += scaleYApplied;
	}

	private void cancelPreviousChanges()
	{
		// Cancels exactly what applyChanges added, so any other scaling of the object is kept.
		displayObj.scaleX -= scaleXApplied;
		displayObj.scaleY -= scaleYApplied;
	}

	public override void destroy()
	{
		base.destroy();
		cancelPreviousChanges();
	}

	public static EffectSquashUI addToActor(Actor actor)
	{
		return addToActorWithSpecificDisplayObj(actor, actor.renderComponent.animView.anim);
	}

	public static EffectSquashUI addToActorWithSpecificDisplayObj(Actor actor, DisplayObject d)
	{
		return addToActorWithSpecificDisplayObjAndRevolution(actor, d, -1);
	}

	public static EffectSquashUI addToActorWithSpecificDisplayObjAndRevolution(Actor actor, DisplayObject d, int numRevolution)
	{
		EffectSquashUI effectSquashUI = new EffectSquashUI();
		actor.addComponent(effectSquashUI);
		effectSquashUI.displayObj = d;
		effectSquashUI.numRevolution = numRevolution;
		return effectSquashUI;
	}
}
