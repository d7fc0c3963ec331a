/*
 * Implements a large flying enemy that grabs the hero, carries it for the length of a hit
 * animation and then releases it. onHit disables the hero's physics, collision, dash and power
 * shot and sets hasHit, after which update copies the flyer's position onto the hero every frame.
 * A frame callback then starts the speed-up, and the end callback re-enables the hero, spawns a
 * wave through EnemyLotsOfFlyerCreator and destroys the flyer. hero and effectShake carry state
 * across these steps.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BigFlyer : Enemy
{
	private bool hasHit;

	private bool speedUp;

	private double prctSpeed;

	private HeroMonsterToss hero;

	private EffectShakeConstant effectShake;

	public BigFlyer()
	{
		hero = TossGameScene.instanceToss.hero;
		renderComponent.setAnim(AnimationFactory.ID_ENEMY_FLYER_BIG_IDLE);
		renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.enemyVisual);
		px = CameraFlash.mainCamera.boundsFOV.right + 100;
		py = CameraFlash.mainCamera.getRandomYInBounds();
		// A positive random y is pulled up by 400, so a spawn at 150 ends up at -250.
		if (!(py <= 0))
		{
			py -= 400;
		}
		circleColComponent.callbackOnCollision = new Callback(onHit, this);
		circleColComponent.circleCol.radius = 10;
		physicComponent = PhysicComponent.addToActor(this);
		physicComponent.gravY = 0;
		physicComponent.vx = hero.physicComponent.vx * 0.6f;
		// Flies at 60% of the hero's speed but never under 10, e.g. hero vx 30 gives 18 and hero
		// vx 10 gives 10.
		physicComponent.vx = Math.max(physicComponent.vx, 10);
		speedUp = false;
		hasHit = false;
		prctSpeed = 0;
	}

	public override void update()
	{
		if (hasHit)
		{
			HeroMonsterToss heroMonsterToss = TossGameScene.instanceToss.hero;
			heroMonsterToss.px = px;
			heroMonsterToss.py = py;
			// The hero also takes the animated flyerGroup clip's x as its visual offset, so it
			// moves with the carrying animation.
			heroMonsterToss.renderComponent.xVisualOffset = flyerGroup.x;
		}
		base.update();
	}

	private void onHit()
	{
		// No grab happens while the hero's meteor component reports a downward meteor.
		if (TossGameScene.instanceToss.hero.meteorComponent.isMeteoringDown())
		{
			return;
		}
		TossGameScene.instanceToss.cameraLogic.followHeroComponent.easeX = 0.2f;
		TossGameScene.instanceToss.cameraLogic.followHeroComponent.actorToFollow = this;
		TossGameScene.instanceToss.cameraLogic.tweenOffsetX.@goto = 0;
		TossGameScene.instanceToss.enemyCreatorLogic.enabled = false;
		TossGameScene.instanceToss.hero.dashComponent.enabled = false;
		TossGameScene.instanceToss.hero.powerShotComponent.enabled = false;
		circleColComponent.enabled = false;
		hero.collisionComponent.enabled = false;
		hero.physicComponent.enabled = false;
		// Set while the hero's physics is off, so this speed only matters once releaseMonster
		// re-enables it.
		hero.physicComponent.vx = Math.max(50, hero.physicComponent.vx + 5);
		physicComponent.vx = 0;
		renderComponent.setAnim(AnimationFactory.ID_ENEMY_BIG_FLYER_HIT);
		// Frame 53 comes before the end callback, and releaseMonster relies on the effectShake
		// created at that frame.
		renderComponent.animView.addCallbackOnFrame(new Callback(startSpeedingUp, this), 53);
		renderComponent.animView.addEndCallback(new Callback(releaseMonster, this));
		EffectFadeOut.addToActor(this, 5, 16777215);
		JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_DIE_3);
		hasHit = true;
	}

	private void startSpeedingUp()
	{
		renderComponent.animView.fps = 90;
		TossGameScene.instanceToss.cameraLogic.followHeroComponent.easeX = 0.8f;
		TossGameScene.instanceToss.cameraLogic.followHeroComponent.actorToFollow = hero;
		effectShake = EffectShakeConstant.addToActor(CameraFlash.mainCamera, 10, 10);
		physicComponent.vx = Math.max(25, hero.physicComponent.vx * 0.5f);
		JukeBox.playSound(SfxFactory.ID_SFX_LOTSOFBATS);
		JukeBox.playSound(SfxFactory.ID_SFX_WEAPON_AIRSTRIKE);
		EffectFlashColor.create(16777215, 30);
		speedUp = true;
	}

	private void releaseMonster()
	{
		TossGameScene.instanceToss.cameraLogic.tweenOffsetX.@goto = 200;
		TossGameScene.instanceToss.hero.dashComponent.enabled = true;
		TossGameScene.instanceToss.hero.powerShotComponent.enabled = true;
		effectShake.destroyAndRemoveFromActor();
		hero.collisionComponent.enabled = true;
		hero.physicComponent.enabled = true;
		// Negative vy pushes the hero upward on release, and the visual offset is cleared because
		// update stops writing it once hasHit is false.
		hero.physicComponent.vy = -15;
		hero.renderComponent.xVisualOffset = 0;
		hasHit = false;
		TossGameScene.instanceToss.cameraLogic.enabled = true;
		physicComponent.vx -= 30;
		EnemyLotsOfFlyerCreator.addToActor(CameraFlash.mainCamera, TossGameScene.instanceToss);
		EffectFlashColor.create(16777215, 10);
		destroy();
	}

	public virtual MovieClip flyerGroup
	{
		get
		{
			return renderComponent.animView.anim.getChildByName("flyerGroup") as MovieClip;
		}
	}
}
