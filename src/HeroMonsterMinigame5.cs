/*
 * A flying effect for minigame 5 that tilts its animation to match its velocity each update and is
 * held below the top of the camera's view. On passing the ground line it reports the crash to the
 * MiniGame5 scene, snaps to the ground, spawns two splash effects and destroys itself. isCrashed
 * makes this crash handling run once.
 */
using System;

[Serializable]
public class HeroMonsterMinigame5 : GameEffect
{
	
	public bool isCrashed;
	
	
	public HeroMonsterMinigame5() : base()
	{
		physicComponent = PhysicComponent.addToActor(this);
		isCrashed = false;
		renderComponent = RenderComponent.addToActor(this, CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_MINIGAME3_FLYER_IDLE);
		renderComponent.animView.scaleX = -1;
	}
	
	
	public override void update()
	{
		base.update();
		
		if (!isCrashed)
		{
			// Larger y is lower here: passing GROUND_Y means crashing, and y below the view's top
			// is clamped.
			if (py > PhysicReboundOnY.GROUND_Y)
			{
				(GameScene.instance as MiniGame5).triggerCrashed();
				// Set right after reporting, so later updates skip the whole block.
				isCrashed = true;
				physicComponent.enabled = false;
				py = PhysicReboundOnY.GROUND_Y;
				die();
				destroy();
			}
			if (py < CameraFlash.mainCamera.boundsFOV.top)
			{
				py = CameraFlash.mainCamera.boundsFOV.top;
				physicComponent.vy = 0;
			}
			// 10 is added to vx before computing the angle, so at vx 0 the tilt is computed as if
			// moving forward at 10.
			renderComponent.animView.rotation = -MyMath.GetRotationFromVelocity(physicComponent.vx + 10, physicComponent.vy);
		}
	}
	
	
	private void die()
	{
		// Two splashes 30 px either side of the impact point and 40 px above it, mirrored to each
		// other through scaleX 1 and -1.
		var fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, (int)(px - 30), (int)(py - 40));
		fx.physicComponent = PhysicComponent.addToActor(fx);
		fx.renderComponent.animView.scaleX = 1;
		JukeBox.playSound(SfxFactory.ID_SFX_SPLASH_WATER);
		var fx2 = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, (int)(px + 30), (int)(py - 40));
		fx2.physicComponent = PhysicComponent.addToActor(fx2);
		fx2.renderComponent.animView.scaleX = -1;
	}
}
