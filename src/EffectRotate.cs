/*
 * Sways its actor around its own position along cosine curves, with one angle per axis that each
 * update advances by its speed. It keeps the offset it applied, removes that offset before
 * applying the next one, and removes it again on destroy, so the actor's own motion is kept.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectRotate : ActorComponent
{
	public float rotX;

	public float rotY;

	public float speedRotX;

	public float speedRotY;

	public float xDistance;

	public float yDistance;

	private float vxApplied;

	private float vyApplied;

	public EffectRotate()
	{
		speedRotX = 1;
		speedRotY = 1;
		xDistance = 30;
		yDistance = 15;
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
		rotX += speedRotX;
		rotY += speedRotY;
		// The angles are kept between 0 and 360, so negative speeds work too; for example 358 + 5
		// = 363 wraps to 3.
		if (!(rotX <= 360))
		{
			rotX -= 360;
		}
		if (!(rotY <= 360))
		{
			rotY -= 360;
		}
		if (!(rotX >= 0))
		{
			rotX += 360;
		}
		if (!(rotY >= 0))
		{
			rotY += 360;
		}
	}

	private void applyChanges()
	{
		vxApplied = MyMath.myCos(rotX) * xDistance;
		vyApplied = MyMath.myCos(rotY) * yDistance;
		actor.px += vxApplied;
		actor.py += vyApplied;
	}

	private void cancelPreviousChanges()
	{
		actor.px -= vxApplied;
		actor.py -= vyApplied;
	}

	public override void destroy()
	{
		base.destroy();
		cancelPreviousChanges();
	}

	public static EffectRotate addToActor(Actor actor)
	{
		EffectRotate effectRotate = new EffectRotate();
		actor.addComponent(effectRotate);
		return effectRotate;
	}
}
