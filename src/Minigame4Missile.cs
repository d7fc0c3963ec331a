/*
 * A minigame 4 missile warning. It appears as a shaking exclamation mark that registers with the
 * scene's ammo manager. After a wait of waitBeforeFalling started in start, it becomes a missile
 * falling at speedMissile with a smoke trail, and it reports to MiniGame4 once it reaches the
 * ground while falling.
 */
using System;
using UnityEngine;

[Serializable]
public class Minigame4Missile : Actor
{
	private EffectShakeConstant _shake;

	public int waitBeforeFalling;
	public bool falling;
	public float speedMissile;
	
	public Minigame4Missile() : base()
	{
		MainGame.instance.gameSceneManager.gameScene.ammoManager.add(this);
		renderComponent = RenderComponent.addToActor(this, CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_MINIGAME4_EXCLAMATION_MARK);
		physicComponent = PhysicComponent.addToActor(this);
		// With gravity off, the missile falls at a constant speedMissile.
		physicComponent.gravY = 0;
		waitBeforeFalling = 60;
		speedMissile = 10;
		falling = false;

		_shake = EffectShakeConstant.addToActor(this, 5, 5);
	}

	public override void start()
	{
		base.start();
		// waitBeforeFalling is read here, so changing it after construction but before start still
		// takes effect.
		CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(onWaitEnd), waitBeforeFalling);
	}

	public override void update()
	{
		base.update();

		if (falling && py >= PhysicReboundOnY.GROUND_Y)
			((MiniGame4)GameScene.instance).triggerGood(this);
	}

	void onWaitEnd()
	{
		renderComponent.setAnim(AnimationFactory.ID_FX_MINIGAME4_EXCLAMATION_MISSILE);
		physicComponent.vy = speedMissile;
		falling = true;

		showSmoke();

		_shake.destroyAndRemoveFromActor();
	}

	void showSmoke()
	{
		GameEffect smoke = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_SMOKE, (int)(px + (Math.random()*10 - 5)), (int)(py + (Math.random()*10 - 5) - 20));
		smoke.physicComponent = PhysicComponent.addToActor(smoke);
		smoke.physicComponent.vx = Math.random()*4 - 2;
		smoke.physicComponent.vy = Math.random()*-5 - 5;
		// Schedules itself again every 3, so smoke keeps spawning for as long as this actor runs
		// its callbacks.
		CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(showSmoke), 3);
	}
}
