/*
 * Defines an enemy that bobs in place and, when touched, plays a slow-motion explosion sequence.
 * The constructor places it just past the right edge of the view and wires collision to onHit.
 * onHit slows the game, points the camera at the enemy and schedules beep and afterWait. afterWait
 * restores speed and camera, queues a burst of impacts on the hero through createExplosion, and
 * then destroys the enemy.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AquaMine : Enemy
{
	public AquaMine()
	{
		renderComponent.setAnim(AnimationFactory.ID_ENEMY_AQUA_MINE);
		px = CameraFlash.mainCamera.boundsFOV.right + 100;
		// py is GROUND_Y + 80 and the -80 visual offset cancels it, so the sprite is drawn at
		// GROUND_Y.
		py = PhysicReboundOnY.GROUND_Y + 80;
		renderComponent.yVisualOffset = -80;
		circleColComponent.callbackOnCollision = new Callback(onHit, this);
		circleColComponent.circleCol.radius = 150;
		EffectRotate effectRotate = EffectRotate.addToActor(this);
		// Only vertical bobbing: xDistance 0, yDistance 15 and speedRotY 5 give a swing of up to
		// 15 that repeats every 72 updates (360 / 5).
		effectRotate.xDistance = 0;
		effectRotate.yDistance = 15;
		effectRotate.speedRotY = 5;
	}

	private void onHit()
	{
		renderComponent.animView.isLooping = false;
		// Collision is switched off first so the sequence can start only once.
		collisionComponent.enabled = false;
		GameSpeed.speed = 0.01f;
		JukeBox.currentMusicComponent.fadeTo(0.5f, 60);
		// Both delays use the same timer effect, so the blink at 500 always comes before the
		// restore at 1000.
		CallbackTimerEffect.addWaitCallFctToActor(this, afterWait, 1000);
		CallbackTimerEffect.addWaitCallFctToActor(this, beep, 500);
		GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_BIG_LINE, (int)px, (int)(py + renderComponent.yVisualOffset));
		JukeBox.playSound(SfxFactory.ID_SFX_AQUA_MINE_EXPLOSING);
		EffectFadeIn effectFadeIn = EffectFadeIn.addToActor(this, 30, 16777215);
		effectFadeIn.relativeToGameSpeed = false;
		EffectShakeConstant.addToActor(this, 10, 10);
		TossGameScene.instanceToss.cameraLogic.followHeroComponent.actorToFollow = this;
		TossGameScene.instanceToss.cameraLogic.followHeroComponent.easeX = 0.3f;
		TossGameScene.instanceToss.cameraLogic.tweenOffsetX.value = 0;
		TossGameScene.instanceToss.cameraLogic.tweenOffsetX.@goto = 0;
	}

	private void beep()
	{
		JukeBox.playSound(SfxFactory.ID_SFX_BEEP);
		JukeBox.playSound(SfxFactory.ID_SFX_BEEP);
		EffectBlinking effectBlinking = EffectBlinking.addToActor(this, 30, 16711680);
		effectBlinking.useGameSpeed = false;
	}

	private void afterWait()
	{
		TossGameScene.instanceToss.cameraLogic.setDefaultValues();
		GameSpeed.speed = 1;
		JukeBox.currentMusicComponent.fadeTo(1, 60);
		for (int i = 0; i < 20; i++)
		{
			// Delays 0, 4, ... 76 stagger the 20 impacts, and they are attached to the hero
			// because destroy() below removes this actor.
			CallbackWaitEffect.addWaitCallFctToActor(TossGameScene.instanceToss.hero, createExplosion, i * 4);
		}
		JukeBox.playSound(SfxFactory.ID_SFX_BIG_EXPLOSION);
		destroy();
	}

	private void createExplosion()
	{
		RenderComponent renderComponent = RenderComponent.addToActor(TossGameScene.instanceToss.hero, TossGameScene.instanceToss.hero.renderComponent.animView.visual, AnimationFactory.ID_FX_WEAPON_IMPACT_EXPLOSION);
		// Random offset of up to 100 either way on each axis, with x also shifted back by the
		// hero's current horizontal speed.
		renderComponent.xVisualOffset = Math.random() * 200 - 100 - TossGameScene.instanceToss.hero.physicComponent.vx;
		renderComponent.yVisualOffset = Math.random() * 200 - 100;
		// Each impact render component removes itself from the hero when its animation ends.
		renderComponent.animView.addEndCallback(new Callback(renderComponent.destroyAndRemoveFromActor, renderComponent));
		JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);
		EffectShake.addToActor(TossGameScene.instanceToss.hero, 30, 30);
	}
}
