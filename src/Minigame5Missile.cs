/*
 * A horizontal missile warning for minigame 5. It registers with the scene's ammo manager and
 * beeps on creation. It stays pinned to the camera's right edge until its timer fires, then flies
 * left at speedMissile with a smoke trail. It reports to MiniGame5 once it passes 50 beyond the
 * camera's left edge.
 */
using System;
using UnityEngine;

[Serializable]
public class Minigame5Missile : Actor
{
	private EffectShakeConstant _shake;

	public int waitBeforeFalling;
	public bool falling;
	public float speedMissile;
	
	public Minigame5Missile() : base()
	{
		MainGame.instance.gameSceneManager.gameScene.ammoManager.add(this);
		renderComponent = RenderComponent.addToActor(this, CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_MINIGAME5_EXCLAMATION_MARK);
		physicComponent = PhysicComponent.addToActor(this);
		physicComponent.gravY = 0;
		waitBeforeFalling = 60;
		speedMissile = 7;
		falling = false;

		_shake = EffectShakeConstant.addToActor(this, 5, 5);

		JukeBox.playSound(SfxFactory.ID_SFX_BEEP);
	}

	public override void start()
	{
		base.start();
		// waitBeforeFalling is read here, so a value set between construction and start is the one
		// used.
		CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(onWaitEnd), waitBeforeFalling);
	}

	public override void update()
	{
		base.update();

		// Before launch, px is reset to the right edge every frame, so the warning follows the
		// camera.
		if (falling)
		{
			if (px <= CameraFlash.mainCamera.boundsFOV.left - 50)
				((MiniGame5)GameScene.instance).triggerGood(this);
		}
		else
			px = CameraFlash.mainCamera.boundsFOV.right;
	}

	void onWaitEnd()
	{
		renderComponent.setAnim(AnimationFactory.ID_FX_MINIGAME4_EXCLAMATION_MISSILE);
		// Uses the minigame 4 missile art, rotated 90 for horizontal flight.
		renderComponent.animView.rotation = 90;
		// Negative vx sends the missile left at a constant speed, since gravity is off.
		physicComponent.vx = -speedMissile;
		falling = true;

		showSmoke();

		_shake.destroyAndRemoveFromActor();
		JukeBox.playSound(SfxFactory.ID_SFX_WEAPON_AIRSTRIKE);
	}

	void showSmoke()
	{
		// Smoke spawns about 20 to the right of the missile, trailing it as it flies left, and
		// drifts right at 5 to 10.
		GameEffect smoke = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_SMOKE, (int)(px + (Math.random()*10 - 5) + 20), (int)(py + Math.random()*10));
		smoke.physicComponent = PhysicComponent.addToActor(smoke);
		smoke.physicComponent.vx = Math.random()*5 + 5;
		smoke.physicComponent.vy = Math.random()*4 - 2;
		CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(showSmoke), 3);
	}
}
