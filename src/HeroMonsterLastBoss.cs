/*
 * Drives the player's hero in the final boss scene, built from a dash component and a rebounding
 * physics body that replaces the default one. Each update first handles landing: a rebound
 * relaunches the hero, and sticking to the ground ends the run. Then, while collisions are on, it
 * tests enemy contact, and any missile touched is either destroyed by a forward dash or costs one
 * hp. Reaching zero hp turns off collisions and dashing and starts the boss's exit.
 */
using System;

[Serializable]
public class HeroMonsterLastBoss : HeroMonster {
	public PhysicReboundOnY physicRebound;
	public HeroMonsterDashComponent dashComponent;
	public int hp;

	public HeroMonsterLastBoss() : base() {
		dashComponent = HeroMonsterDashComponent.addToActor(this);

		physicRebound = PhysicReboundOnY.addToActor(this);
		// Assigned to physicComponent so the base class and the vy changes in this class all act
		// on the same rebounding body.
		physicComponent = physicRebound;
		physicRebound.reboundForceX = 1.0f;
		physicRebound.reboundForceY = 1.0f;
		physicRebound.gravY = 0.27f;
		physicRebound.myGroundY += 50;

		hp = 5;
	}

	public override void update() {
		base.update();

		// A splash landing on the ground ends the run: two mirrored splashes, then game over after
		// 60 frames.
		if (physicRebound.enabled) {
			// Checked before hasJustRebound, so a landing that sticks always ends the run even if
			// it also reports a rebound.
			if (physicRebound.isStuckOnGround) {
				GameEffect effect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, (int)(px + renderComponent.xVisualOffset + 30), (int)(py + renderComponent.yVisualOffset - 40));
				effect.physicComponent = PhysicComponent.addToActor(effect);

				effect.renderComponent.animView.scaleX = 1;
				JukeBox.playSound(SfxFactory.ID_SFX_SPLASH_WATER);

				GameEffect effect2 = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, (int)(px + renderComponent.xVisualOffset + 30), (int)(py + renderComponent.yVisualOffset - 40));
				effect2.physicComponent = PhysicComponent.addToActor(effect2);

				effect2.renderComponent.animView.scaleX = -1;

				// The hero is destroyed here, so the delayed game over is attached to the camera
				// instead of to this actor.
				this.destroy();
				CallbackWaitEffect.addWaitCallFctToActor(CameraFlash.mainCamera, () => callGameOver(), 60);
			} else if (physicRebound.hasJustRebound) {
				reboundOnGround();

				// A dead hero gets no relaunch, and only the rebound forces, lowered to 0.75 on
				// death, set its bounce.
				if (!isDead) {
					if (LastBossScene.instanceLast.isBossAttacking()) {
						// Negative vy throws the hero upward, and it is thrown higher while the
						// boss attacks.
						physicComponent.vy = -13;
					} else {
						physicComponent.vy = -10;
					}
				}
			}
		}


		if (collisionComponent.enabled) {
			collideWithEnemies();
		}
	}

	private void callGameOver() {
		LastBossScene.instanceLast.gameOver();
	}

	private void collideWithEnemies() {
		VectorFlash<CollisionInfo> collisions = null;

		bool dashingGoingForward = dashComponent.isDashing
			&& dashComponent.isGoingForward;

		// The hit radius doubles, 50 to 100, during the forward dash phase.
		collisions = CollisionCircleComponent.hitOnCollideWithActors(this, Enemy.allCollision, px + renderComponent.xVisualOffset, py, (!dashingGoingForward ? 50 : 100), 0, physicComponent.vy);
		// Any contact, boss or missile, plays a hit pose and calls goBack, which does nothing when
		// not dashing.
		if (collisions.length > 0) {
			renderLogic.setAnimRandomHit();

			if (dashComponent.isDashing) {
				SfxFactory.playRandomMegaPunch();
			}

			dashComponent.goBack();
			GameEffect effect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,
				AnimationFactory.getRandomImpactFX(), (int)(px + this.renderComponent.xVisualOffset), (int)py);
			effect.renderComponent.animView.fps = 30;
			effect.renderComponent.animView.scaleX = 2;
			effect.renderComponent.animView.scaleY = 2;
		}

		// A shared static list; it is emptied at the end of the method so it can be reused.
		VectorFlash<LastBossMissile> missiles = LastBossMissile.EMPTY_LIST;

		for (int i = 0; i < collisions.length; i++) {
			CollisionInfo collision = collisions[i];
			// The boss itself is skipped, so touching it can push a dash back but never counts as
			// a missile hit.
			if (collision.actorComponent.actor is LastBoss) {
				continue;
			}
			if (collision.actorComponent.actor is LastBossMissile) {
				missiles.push(collision.actorComponent.actor as LastBossMissile);
			}
		}
		// Only the leftmost missile is handled: a forward dash destroys it, otherwise the hero
		// takes damage.
		if (missiles.length > 0) {
			LastBossMissile missile = null;
			if (missiles.length <= 1) {
				missile = missiles[0];
			} else {
				// sortByX orders by ascending px, so index 0 is the leftmost missile.
				missiles.sort((a, b) => sortByX(a, b));
				missile = missiles[0];
			}
			if (dashingGoingForward) {
				missile.hit();
			} else {
				missile.hurtHero();
				hurtByMissile();
			}
		}
		while (missiles.length > 0) missiles.pop();
	}
	/// <summary>
	/// Each hit costs 1 of 5 hp. At zero, collisions and dashing are turned off and the boss
	/// leaves.
	/// </summary>
	private void hurtByMissile() {
		if (isDead) return;

		hp--;

		EffectShake.addToActor(CameraFlash.mainCamera, 30, 30);
		EffectFlashColor.create(0xFF0000, 15);

		// Checked after the decrement, so only the hit that takes hp from 1 to 0 enters this
		// branch. The guard above stops any later hits.
		if (isDead) {
			collisionComponent.enabled = false;
			dashComponent.enabled = false;

			physicRebound.reboundForceX = 0.75f;
			physicRebound.reboundForceY = 0.75f;
			LastBossScene.instanceLast.lastBoss.gameOverGoAway();
			JukeBox.fadeAllMusicToDestroy(120);
			LastBossScene.instanceLast.enemyManager.destroyAll(typeof(LastBossMissile));
		}

		// Runs on every hit, including the fatal one.
		EffectBlinking.addToActor(this, 300, 0xFF0000);
		// Flips vertical velocity so a hit knocks the hero back.
		physicRebound.vy *= -1;
	}
	private int sortByX(Actor a, Actor b) {
		return a.px < b.px ? -1 : (a.px > b.px ? 1 : 0);
	}
	private void reboundOnGround() {
		renderLogic.setAnimRandomHit();
		renderLogic.setRotationTorque(1);
		EffectFadeOut.addToActor(this, 10, 0xFFFFFF);

		LastBossScene.instanceLast.fxBackground.waterSplashFeedback((int)physicComponent.vx, (int)(px + renderComponent.xVisualOffset + 30), (int)(py + renderComponent.yVisualOffset - 40));
	}

	public virtual bool isDead {
		get {
			return hp <= 0;
		}
	}
}
