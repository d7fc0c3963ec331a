/*
 * A falling aqua mine that reports to the running MiniGame3 scene when it reaches the ground or
 * drifts more than 50 past the camera's right edge.
 */
using System;
using UnityEngine;

[Serializable]
public class Minigame3Mine : GameEffect
{
	public Minigame3Mine() : base()
	{
		physicComponent = PhysicComponent.addToActor(this);
		renderComponent = RenderComponent.addToActor(this, CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_MINIGAME3_AQUA_MINE);
	}

	public override void update()
	{
		base.update();

		//touch ground
		if (py > PhysicReboundOnY.GROUND_Y)
		{
			physicComponent.enabled = false;
			// Clamping py to the ground keeps the ground branch from firing again on the next
			// frame.
			py = PhysicReboundOnY.GROUND_Y;
			((MiniGame3)GameScene.instance).triggerMineGood(this);
		}
		else if (px > CameraFlash.mainCamera.boundsFOV.right + 50)
			((MiniGame3)GameScene.instance).triggerMineGood(this);
	}
}
