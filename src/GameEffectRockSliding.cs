/*
 * Rotating effect that destroys itself once its py goes past PhysicReboundOnY.GROUND_Y.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameEffectRockSliding : GameEffectRotate
{
	public GameEffectRockSliding()
	{
	}

	public override void update()
	{
		base.update();
		if (!(py <= PhysicReboundOnY.GROUND_Y))
		{
			destroy();
		}
	}

	public static GameEffectRockSliding createLoopFx(DisplayObjectContainer visualContainer, int animId, int x, int y)
	{
		GameEffectRockSliding gameEffectRockSliding = new GameEffectRockSliding();
		gameEffectRockSliding.renderComponent = RenderComponent.addToActor(gameEffectRockSliding, visualContainer, animId);
		gameEffectRockSliding.px = x;
		gameEffectRockSliding.py = y;
		// refresh runs only after px and py are set, so it works with the requested x and y.
		gameEffectRockSliding.refresh();
		return gameEffectRockSliding;
	}
}
