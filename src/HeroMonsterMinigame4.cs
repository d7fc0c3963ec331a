/*
 * A horizontally moving monster for a minigame: gravity is zeroed, and each update eases
 * horizontal velocity toward a target picked from which half of the screen the mouse is held on,
 * then clamps x to the camera's visible bounds. When isControlEnabled is false, input is ignored,
 * the monster brakes, and it plays a non-looping face-down animation.
 */
using System;

[Serializable]
public class HeroMonsterMinigame4 : HeroMonster
{
	public bool isControlEnabled;
	
	
	public HeroMonsterMinigame4() : base()
	{
		physicComponent = PhysicComponent.addToActor(this);
		physicComponent.gravY = 0;
		renderComponent.setAnim(AnimationFactory.ID_MONSTER_RUN);
		renderLogic.destroyAndRemoveFromActor();
		isControlEnabled = true;
	}

	
	public override void update()
	{
		base.update();
		
		if (isControlEnabled)
		{
			if (steeringLeft())
			{
				// Each frame closes 10% of the gap to -12, so from vx 0 it goes -1.2, then -2.28,
				// approaching -12 without overshooting.
				physicComponent.vx += (-12 - physicComponent.vx) * 0.1f;
				renderComponent.setAnim(AnimationFactory.ID_MONSTER_RUN);
				renderComponent.animView.scaleX = -1;
			}
			else if (steeringRight())
			{
				physicComponent.vx += (12 - physicComponent.vx) * 0.1f;
				renderComponent.setAnim(AnimationFactory.ID_MONSTER_RUN);
				renderComponent.animView.scaleX = 1;
			}
			else
			{
				// With no input it brakes twice as fast (20% per frame), e.g. vx 10 becomes 8,
				// then 6.4.
				physicComponent.vx += (0 - physicComponent.vx) * 0.2f;
				renderComponent.setAnim(AnimationFactory.ID_MONSTER_IDLE);
			}
		}
		else
		{
			physicComponent.vx += (0 - physicComponent.vx) * 0.2f;
			renderComponent.setAnim(AnimationFactory.ID_MONSTER_FACEDOWN);
			renderComponent.animView.isLooping = false;
		}
		// The clamp runs after movement every frame, so the monster cannot leave the camera's
		// field of view.
		var xMinNew = (int)(CameraFlash.mainCamera.boundsFOV.left);
		var xMaxNew = (int)(CameraFlash.mainCamera.boundsFOV.right);
		if (px < xMinNew)
		{
			px = xMinNew;
		}
		else if (px > xMaxNew)
		{
			px = xMaxNew;
		}
	}
	
	
	private bool steeringLeft()
	{
		var result = KeyManager.IsMouseDown();
		if (result)
		{
			// A press exactly at the screen's centre x is neither left nor right, so update falls
			// through to the idle branch.
			result = KeyManager.GetMousePos().x < UnityEngine.Screen.width * 0.5f;
		}
		return result;
	}
	
	

	private bool steeringRight()
	{
		var result = KeyManager.IsMouseDown();
		if (result)
		{
			result = KeyManager.GetMousePos().x > UnityEngine.Screen.width * 0.5f;
		}
		return result;
	}
}
