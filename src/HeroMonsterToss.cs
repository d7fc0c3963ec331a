/*
 * Drives the hero after it is tossed. launch sets its starting speed and position from the aim and
 * power percentages, the contraption's power stat and skill levels, and then update runs every
 * frame to handle ground bounces, enemy hits and a soft speed cap. The constructor attaches a
 * rebound physics component that serves as the actor's main physics, plus dash, power shot, meteor
 * and sliding components that the hit and ground logic switch on and off. Nothing past base.update
 * runs until launch sets hasBeenLaunched. Once stopOnGround sets isStopped, update only watches
 * the slide while the scene's gameOver waits on its timer.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class HeroMonsterToss : HeroMonster
{
	/// <summary>
	/// Subtracted from py at the end of launch, after the contraption-specific start height has
	/// been set.
	/// </summary>
	public static int Y_START = 440;

	/// <summary>
	/// Same object as physicComponent, kept with its own type so rebound-only settings such as
	/// gravity, rebound forces and stuck state can be reached.
	/// </summary>
	public PhysicReboundOnY physicRebound;
	/// <summary>
	/// Gate for update: nothing past base.update runs until launch sets this.
	/// </summary>
	public bool hasBeenLaunched;
	/// <summary>
	/// Set only by stopOnGround; from then on update skips rebound handling, enemy collisions and
	/// the speed cap.
	/// </summary>
	public bool isStopped;

	//components
	public TossGameScene tossGameScene;
	public HeroMonsterDashComponent dashComponent;
	public HeroMonsterPowerShotComponent powerShotComponent;
	public HeroMonsterMeteor meteorComponent;
	public HeroMonsterTossSlidingComponent slidingComponent;

	//constructor
	public HeroMonsterToss() : base()
	{
		isStopped = false;
		hasBeenLaunched = false;

		physicRebound = PhysicReboundOnY.addToActor(this);
		physicRebound.vyThresholdToStop = 6;
		// Because physicComponent is the rebound component, vx and vy written through either field
		// change the same object.
		physicComponent = physicRebound;

		renderLogic.autoBackToNormal = false;

		tossGameScene = MainGame.instance.gameSceneManager.gameScene as TossGameScene;

		//components
		dashComponent = HeroMonsterDashComponent.addToActor(this);
		powerShotComponent = HeroMonsterPowerShotComponent.addToActor(this);
		meteorComponent = HeroMonsterMeteor.addToActor(this);
		slidingComponent = HeroMonsterTossSlidingComponent.addToActor(this);

		renderComponent.yVisualOffset = -10;

		// The bounce skill raises horizontal rebound retention by 0.015 per level, so level 10
		// gives 0.75 + 0.15 = 0.9, while vertical rebound stays at 0.75.
		float boost = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_1_BOUNCE).lvl * 0.015f;
		physicRebound.reboundForceX = 0.75f + boost;
		physicRebound.reboundForceY = 0.75f;
		powerShotComponent.enabled = false;

		// The dash tutorial is attached only when saved progress has never recorded a dash.
		if (!MetaGameProgress.instance.metaTossGame.everDidADash)
			HeroMonsterDashTuto.addToActor(this);
	}

	/// <summary>
	/// The gravity skill lowers gravity by 0.01 per level, so level 5 gives 0.27 - 0.05 = 0.22.
	/// </summary>
	public virtual void setDefaultGrav()
	{
		float boost = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_3_GRAVITY).lvl * 0.01f;
		physicRebound.gravY = 0.27f - boost;
	}

	public override void update()
	{
		base.update();

		if (!hasBeenLaunched) 
			return;
		
		// After the stop, the only job left is ending the slide once horizontal speed falls below
		// 1.
		if (isStopped)
		{
			if (slidingComponent.isSliding && physicComponent.vx < 1)
			{
				slidingComponent.stopSliding();
			}
			return;
		}

		if (physicRebound.enabled)
		{
			// A hero stuck on the ground below vx 30 ends the run; otherwise a fresh bounce plays
			// its hit feedback.
			if (physicRebound.isStuckOnGround && physicComponent.vx < 30)
				stopOnGround();
			else if (physicRebound.hasJustRebound)
				reboundOnGround();
		}

		//collisions with enemies
		if (collisionComponent.enabled)
			collideWithEnemies();

		//soft cap on speed
		int speedCap = 100;
		// The cap depends on the contraption in use; any id not listed keeps 100.
		int idCont = tossGameScene.metaContraption.modelContraption.id;
		if (idCont == ModelContraptionEnum.CONT_1.id) speedCap = 150;
		else if (idCont == ModelContraptionEnum.CONT_2.id) speedCap = 200;
		else if (idCont == ModelContraptionEnum.CONT_3.id) speedCap = 250;
		else if (idCont == ModelContraptionEnum.CONT_4.id) speedCap = 300;
		else if (idCont == ModelContraptionEnum.CONT_5.id) speedCap = 400;

		// Soft cap: each frame removes a tenth of the excess, so vx 300 under cap 200 becomes 290,
		// then 281, easing down instead of being clamped.
		if (physicComponent.vx > speedCap)
			physicComponent.vx += (speedCap - physicComponent.vx) * 0.1f;
	}

	/// <summary>
	/// Tests a circle of radius 75 around the hero's visual x against Enemy.allCollision. Hit
	/// feedback is applied once for the whole set of hits, then speed changes are applied for each
	/// hit.
	/// </summary>
	void collideWithEnemies()
	{
		//one col with Enemy
		VectorFlash<CollisionInfo> cols = CollisionCircleComponent.hitOnCollideWithActors(this, Enemy.allCollision, px + renderComponent.xVisualOffset, py, 75, physicComponent.vx + (dashComponent.isDashing ? 100 : 0), physicComponent.vy);
		// While dashing, the hit test is given vx plus 100. Any number of hits plays one hit
		// animation, calls the dash component's goBack and spawns one impact effect.
		if (cols.length > 0)
		{

			if (renderLogic.enabled)
			{
				renderLogic.setAnimRandomHit();
				renderLogic.setRotationTorque(3);
			}

			if (dashComponent.isDashing)
				SfxFactory.playRandomMegaPunch();

			dashComponent.goBack();

			//smash fx
			GameEffect smashFx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.getRandomImpactFX(), (int)(px + renderComponent.xVisualOffset - physicComponent.vx), (int)py);
			// The impact is placed vx behind the hero and given the hero's vx, so it travels
			// alongside.
			smashFx.renderComponent.animView.fps = 30;
			smashFx.renderComponent.animView.scaleX = 2;
			smashFx.renderComponent.animView.scaleY = 2;
			smashFx.physicComponent = PhysicComponent.addToActor(smashFx);
			smashFx.physicComponent.vx = physicComponent.vx;
		}

		//all col with enemy
		for (int i = 0; i < cols.length; i++)
		{
			// Each hit takes the first matching branch. While meteoring down, only the flyer and
			// flying currency branches can apply, and a flyer then gives stats and cash but no
			// lift.
			CollisionInfo col = cols[i];

			//col with blob
			if (!meteorComponent.isMeteoringDown() && col.actorComponent.actor is Blob)
			{
				//boost on blob
				float boost = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_5_BLOB).lvl * 0.05f;
				// The blob skill sets how much speed survives: level 0 halves both axes and level
				// 10 keeps full speed.
				physicComponent.vx = physicComponent.vx * (0.5f + boost);
				physicComponent.vy = physicComponent.vy * (0.5f + boost);
			}

			//col with Runner
			else if (!meteorComponent.isMeteoringDown() && col.actorComponent.actor is Runner)
			{
				//stats
				tossGameScene.metaResult.numRunnerHit++;

				//cash effect
				EffectCashCollected.createCashForAmount((int)GameConstants.RUNNER_CASH, (int)renderComponent.getXRelativeToScreen(), (int)renderComponent.getYRelativeToScreen());


				//boost cost on runner
				float boost = 1 + MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_7_RUNNER).lvl * 0.05f;

				//add small force in x
				physicComponent.vx += 2 * boost;

				//invert vy, and slighly increase vy
				if (physicComponent.vy < 0)
					physicComponent.vy -= 2;
				else
					physicComponent.vy = physicComponent.vy * -1;

				//feedback sounds
				if (!dashComponent.isDashing)
					SfxFactory.playRandomMegaPunch();
			}

			//col with flyer
			else if (col.actorComponent.actor is Flyer)
			{
				//stats
				tossGameScene.metaResult.numFlyerHit++;

				//cash effect
				EffectCashCollected.createCashForAmount((int)GameConstants.FLYER_CASH, (int)renderComponent.getXRelativeToScreen(), (int)renderComponent.getYRelativeToScreen());


				//boost on flyer
				if (!meteorComponent.isMeteoringDown())
				{
					// The flyer skill scales the upward kick: level 0 subtracts 7 from vy and
					// level 10 subtracts 7 × 1.5 = 10.5. Negative vy is upward, since gravity is
					// positive.
					float boost = 1 + MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_4_FLYER).lvl * 0.05f;
					physicComponent.vy -= 7 * boost;
				}
			}

			//flying currency
			else if (col.actorComponent.actor is FlyingCurrency)
			{
				//nothing, by precaution
			}

			//col with vine
			else if (!meteorComponent.isMeteoringDown() && (col.actorComponent.actor is Vine || col.actorComponent.actor is AquaMine))
			{
				//decelerate on Vine
				float boost = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_6_VINE).lvl * 0.05f;
				// Shared by vines and aqua mines: level 0 keeps 75% of vx and level 5 keeps all of
				// it.
				physicComponent.vx = physicComponent.vx * (0.75f + boost);

				//invert vy
				if (physicComponent.vy < 0)
					physicComponent.vy -= 20;
				else
				{
					// A falling hero (vy ≥ 0) is flipped and pushed 10 further up, so vy 8 becomes
					// -18; a hero already rising gets 20 more upward.
					physicComponent.vy = physicComponent.vy * -1;
					physicComponent.vy -= 10;
				}
			}

			//col with Cannon
			else if (!meteorComponent.isMeteoringDown() && col.actorComponent.actor is Cannon)
			{
				//stop using
				dashComponent.enabled = false;
				// Landing on a cannon switches off dash, power shot, collisions, physics and the
				// animation logic, freezing the hero.
				powerShotComponent.enabled = false;
				collisionComponent.enabled = false;
				renderComponent.xVisualOffset = 0;
				physicComponent.enabled = false;

				//set pos
				px = col.actorComponent.actor.px;
				// Parks the hero 50 above the cannon's position.
				py = col.actorComponent.actor.py - 50;
				renderLogic.enabled = false;
				renderComponent.setAnim(-1);
			}

			//col with Robot
			else if (!meteorComponent.isMeteoringDown() && col.actorComponent.actor is Robot)
			{
				//stop using
				dashComponent.enabled = false;

				// A robot hit adds 30 to vx and flips vy the same way as a vine, then switches off
				// physics and the animation logic.
				physicComponent.vx += 30;

				//invert vy
				if (physicComponent.vy < 0)
					physicComponent.vy -= 20;
				else
				{
					physicComponent.vy = physicComponent.vy * -1;
					physicComponent.vy -= 10;
				}


				physicComponent.enabled = false;
				renderLogic.enabled = false;
			}
		}
	}

	/// <summary>
	/// Aim maps to an angle of (1 - precisionPrct) × 90, so 1 gives 0 and 0.5 gives 45. powerPrct
	/// scales the contraption's current power points by 5 horizontally and -3 vertically, and the
	/// speed skill adds 0.02 per level to horizontal speed only.
	/// </summary>
	public virtual void launch(double precisionPrct, double powerPrct)
	{
		float angle = (float)((1 - precisionPrct) * 90);

		float vx = MyMath.myCos(angle);
		float vy = MyMath.mySin(angle);

		float boostSkillSpeed = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_2_SPEED).lvl * 0.02f;
		float maxPower = tossGameScene.metaContraption.metaStatsPower.getCrntPts();
		vx = (float)(vx * ((powerPrct * maxPower * 5) + boostSkillSpeed));
		vy = (float)(vy * ((powerPrct * maxPower * -3)));

		// Horizontal speed never starts below 5, even with zero power.
		physicComponent.vx = Math.max(5, vx);
		physicComponent.vy = vy;

		renderLogic.enabled = true;
		physicComponent.enabled = true;

		// CONT_5 sets only py and keeps the current px; any id not listed keeps both coordinates.
		int idCont = tossGameScene.metaContraption.modelContraption.id;
		if (idCont == ModelContraptionEnum.CONT_1.id)
		{
			px = 325;
			py = PhysicReboundOnY.GROUND_Y - 80;
		}
		else if (idCont == ModelContraptionEnum.CONT_2.id)
		{
			px = 350;
			py = PhysicReboundOnY.GROUND_Y - 80;
		}
		else if (idCont == ModelContraptionEnum.CONT_3.id)
		{
			px = 325;
			py = PhysicReboundOnY.GROUND_Y - 125;
		}
		else if (idCont == ModelContraptionEnum.CONT_4.id)
		{
			px = 325;
			py = PhysicReboundOnY.GROUND_Y - 100;
		}
		else if (idCont == ModelContraptionEnum.CONT_5.id)
			py = PhysicReboundOnY.GROUND_Y - 100;

		// Y_START comes on top of the contraption height, e.g. CONT_1 starts at GROUND_Y - 80 -
		// 440 = GROUND_Y - 520.
		py -= Y_START;

		hasBeenLaunched = true;
	}

	/// <summary>
	/// Runs on each frame the rebound physics reports a bounce; each bounce also ends meteor mode.
	/// </summary>
	void reboundOnGround()
	{
		renderLogic.setAnimRandomHit();

		// Spin is half of vx, capped at 70: vx 60 gives 30, and vx 200 gives 70.
		int torque = (int)(physicComponent.vx * 0.5f);
		torque = (int)Math.min(torque, 70);
		renderLogic.setRotationTorque(torque);

		//fade out
		EffectFadeOut fade = EffectFadeOut.addToActor(this, 10, 0xFFFFFF);
		fade.relatedToGameSpeed = false;

		//broke a barrier sometimes
		if (physicComponent.vy < -2)
			tossGameScene.fxBackground.addReboundFeedbackAccordingToStage(this);
		
		// Rock debris and the meteor landing sound need non-water ground. The meteor check comes
		// before stopMeteorMode, so it still sees the dive.
		if (!tossGameScene.fxBackground.isWater())
		{
			createRockSmash();

			if (meteorComponent.isMeteoringDown())
				JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
		}

		meteorComponent.stopMeteorMode();

		//shake
		EffectShakeUI.addToActor(CameraFlash.mainCamera, MainGame.instance, 10, 10);
	}

	public virtual void createRockSmash()
	{	
		// Spawns a one-shot, non-looping rock effect at ground level under the hero's visual x,
		// removed once it leaves bounds.
		GameEffect rock = GameEffect.createLoopFx(CameraFlashContainers.instance.heroVisual, AnimationFactory.ID_FX_ROCK_GROUND, (int)(px + renderComponent.xVisualOffset), PhysicReboundOnY.GROUND_Y);

		rock.renderComponent.animView.scaleX = 0.6f;
		rock.renderComponent.animView.scaleY = 0.6f;
		rock.renderComponent.animView.isLooping = false;
		rock.renderComponent.xVisualOffset = 10;
		rock.renderComponent.yVisualOffset = 40;

		LogicDestroyOutsideOfBounds.addToActor(rock);
	}

	/// <summary>
	/// Ends the run: isStopped stops update from handling physics events, music fades, the camera
	/// shakes, dash, collisions, power shot and enemy spawning are switched off, and the scene's
	/// gameOver is scheduled.
	/// </summary>
	void stopOnGround()
	{
		//force stop
		physicRebound.reboundForceX = 0.96f;
		isStopped = true;

		JukeBox.fadeAllMusicToDestroy(300);
		EffectShake.addToActor(CameraFlash.mainCamera, 15, 15);


		// On water, two mirrored splashes appear 75 to either side and gameOver waits 60. On land
		// the hero slides instead and gameOver waits 3 × 60.
		if (tossGameScene.fxBackground.isWater())
		{
			//water effect
			GameEffect backEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, (int)(px + renderComponent.xVisualOffset + 75), (int)(py + renderComponent.yVisualOffset - 30));
			backEffect.physicComponent = PhysicComponent.addToActor(backEffect);
			backEffect.renderComponent.animView.scaleX = 1;
			JukeBox.playSound(SfxFactory.ID_SFX_SPLASH_WATER);

			GameEffect backEffect2 = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, (int)(px + renderComponent.xVisualOffset - 75), (int)(py + renderComponent.yVisualOffset - 30));
			backEffect2.physicComponent = PhysicComponent.addToActor(backEffect2);
			backEffect2.renderComponent.animView.scaleX = -1;


			CallbackWaitEffect.addWaitCallbackToActor(CameraFlash.mainCamera, new Callback(tossGameScene.gameOver), 60);


			//stop using
			dashComponent.enabled = false;
			collisionComponent.enabled = false;
			powerShotComponent.enabled = false;
			tossGameScene.enemyCreatorLogic.enabled = false;
			renderLogic.enabled = false;
			renderComponent.setAnim(-1);
		}
		else
		{
			//stop using
			dashComponent.enabled = false;
			collisionComponent.enabled = false;
			powerShotComponent.enabled = false;
			tossGameScene.enemyCreatorLogic.enabled = false;

			slidingComponent.startSliding();

			CallbackWaitEffect.addWaitCallbackToActor(CameraFlash.mainCamera, new Callback(tossGameScene.gameOver), 3 * 60);

		}
	}

	/// <summary>
	/// Turns the hero around: its visual moves into the back effect layer, it gets vx -2 with zero
	/// gravity, and it plays a looping run animation mirrored by scaleX -1.
	/// </summary>
	public virtual void goBack()
	{
		renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.backFxVisual);
		physicComponent.vx = -2;
		physicRebound.gravY = 0;
		renderComponent.setAnim(renderLogic.monsterRun);
		renderComponent.animView.isLooping = true;
		renderComponent.animView.scaleX = -1;
		py -= 1;
	}
}
