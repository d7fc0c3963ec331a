/*
 * Destroys its actor once the actor is more than 100 units left of the camera's view or more than
 * 2500 units right of it.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LogicDestroyOutsideOfBounds : ActorComponent
{
	public LogicDestroyOutsideOfBounds()
	{
	}

	public override void update()
	{
		base.update();
		if (!(actor.px >= CameraFlash.mainCamera.boundsFOV.left - 100))
		{
			actor.destroy();
		}
		else if (!(actor.px <= CameraFlash.mainCamera.boundsFOV.right + 2500))
		{
			// The right margin is far wider than the left one, which leaves room for enemies
			// spawned at boundsFOV.right + 100.
			actor.destroy();
		}
	}

	public static LogicDestroyOutsideOfBounds addToActor(Actor actor)
	{
		LogicDestroyOutsideOfBounds logicDestroyOutsideOfBounds = new LogicDestroyOutsideOfBounds();
		actor.addComponent(logicDestroyOutsideOfBounds);
		return logicDestroyOutsideOfBounds;
	}
}
