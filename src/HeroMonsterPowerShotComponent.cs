/*
 * Power-smash mechanic for a HeroMonsterToss. Each update checks whether the hero is in the
 * success window near the ground and whether the player tapped the left side of the screen. A tap
 * spends one of a limited number of smashes, either at once or after a slow-motion close-call
 * delay. spawnPowerSmash resolves hit or miss, boosts velocity, records combo and close-call
 * counts on the scene result, refreshes the UI and schedules backToHero. backToHero re-enables
 * collision, dash and enemy spawning and clears inPowerSmashAnim. The first time the hero is in
 * the window, a one-off tutorial almost freezes the game.
 */
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class HeroMonsterPowerShotComponent : ActorComponent
{
	public HeroMonsterToss heroMonsterToss;
	
	/// <summary>
	/// True from the tap until backToHero runs; while set, no new smash can start.
	/// </summary>
	private bool inPowerSmashAnim;
	
	/// <summary>
	/// Consecutive successful smashes; a miss resets it to 0, and it picks the combo feedback.
	/// </summary>
	private int numSuccessInARow;
	
	/// <summary>
	/// Set only on the delayed close-call path, and read by spawnPowerSmash to choose the
	/// close-call feedback.
	/// </summary>
	private bool isInCloseCall;
	
	/// <summary>
	/// Taken from the contraption's smash stat points in start and decremented on every smash, hit
	/// or miss; at 0 no more smashes are allowed.
	/// </summary>
	public int nbPowerShotLeft;
	
	/// <summary>
	/// When true, every smash takes the delayed close-call path, even inside the success window.
	/// </summary>
	[NonSerialized]
	public static bool DEBUG_ALWAYS_CLOSE_CALL;
	
	
	public HeroMonsterPowerShotComponent() : base()
	{
	}

	
	public override void start()
	{
		base.start();
		inPowerSmashAnim = false;
		numSuccessInARow = 0;
		isInCloseCall = false;
		nbPowerShotLeft = MetaGameProgress.instance.metaWorkShop.metaContraptionUsed.metaStatsSmash.getCrntPts();
	}
	
	
	public override void update()
	{
		base.update();
		var isCloseEnoughToSucceed = isHeroCloseEnoughToSucceed();
		var canDoAPowerSmash = !inPowerSmashAnim && nbPowerShotLeft > 0;
		// Shown once per meta progress, because the flag is set right away; game speed stays at
		// 0.01 until spawnPowerSmash sets it back to 1.
		if (!MetaGameProgress.instance.metaTossGame.everDidAPowerSmash)
		{
			if (isCloseEnoughToSucceed)
			{
				if (canDoAPowerSmash)
				{
					GameSpeed.speed = 0.01f;
					TossGameScene.instanceToss.ui.viewPowerSmash.showTuto(true);
					JukeBox.currentMusicComponent.fadeTo(0.5, 60);
					JukeBox.playSound(SfxFactory.ID_SFX_HEART);
					JukeBox.playSound(SfxFactory.ID_SFX_HEART);
					MetaGameProgress.instance.metaTossGame.everDidAPowerSmash = true;
					var flash = EffectFlashColor.create(0xFFFFFF, 30);
					// Opts the flash out of game speed, so it is not slowed to the 0.01 rate.
					flash.useGameSpeed = false;
					heroMonsterToss.dashComponent.enabled = false;
					actor.collisionComponent.enabled = false;
				}
			}
		}
		if (HeroMonsterPowerShotComponent.hasInputForPowerSmash())
		{
			if (canDoAPowerSmash)
			{
				// && binds tighter than ||, so this reads (!isCloseEnoughToSucceed &&
				// isCloseCall()) || DEBUG_ALWAYS_CLOSE_CALL.
				var canKickACrasher = !isCloseEnoughToSucceed && isCloseCall() || DEBUG_ALWAYS_CLOSE_CALL;
				heroMonsterToss.dashComponent.goBack();
				TossGameScene.instanceToss.cameraLogic.followHeroComponent.easeX = 0.1f;
				TossGameScene.instanceToss.cameraLogic.tweenOffsetX.value = 0;
				TossGameScene.instanceToss.cameraLogic.tweenOffsetX.@goto = 0;
				inPowerSmashAnim = true;
				actor.collisionComponent.enabled = false;
				isInCloseCall = false;
				if (canKickACrasher)
				{
					isInCloseCall = true;
					// On this path spawnPowerSmash runs after a 6-frame wait rather than now, with
					// game speed 0.1 and animation fps 6 during the wait; spawnPowerSmash restores
					// 1 and 60.
					CallbackWaitEffect.addWaitCallbackToActor(actor, new Callback(new ActionCallable(spawnPowerSmash), this, null), 6);
					TossGameScene.instanceToss.cameraLogic.followHeroComponent.easeX = 0.3f;
					GameSpeed.speed = 0.1f;
					actor.renderComponent.animView.fps = 6;
					JukeBox.currentMusicComponent.fadeTo(0.5, 60);
					JukeBox.playSound(SfxFactory.ID_SFX_HEART);
					JukeBox.playSound(SfxFactory.ID_SFX_HEART);
				}
				else
				{
					spawnPowerSmash();
				}
			}
		}
	}
	
	
	private void spawnPowerSmash()
	{
		var powerShotFx = new FxPowerSmashFx(heroMonsterToss.tossGameScene.fxBackground.isWater());
		powerShotFx.px = actor.px;
		EffectShake.addToActor(CameraFlash.mainCamera, 50, 50);
		// The camera now follows the smash effect instead of the hero.
		TossGameScene.instanceToss.cameraLogic.followHeroComponent.actorToFollow = powerShotFx;
		GameSpeed.speed = 1;
		actor.renderComponent.animView.fps = 60;
		JukeBox.currentMusicComponent.fadeTo(1, 10);
		// Success is checked again here, so a delayed close-call smash succeeds only if the hero
		// reached the window during the wait.
		if (isHeroCloseEnoughToSucceed())
		{
			// Downward velocity is flipped upward before the boost below.
			if (actor.physicComponent.vy > 0)
			{
				actor.physicComponent.vy *= -1;
			}
			numSuccessInARow++;
			if (heroMonsterToss.meteorComponent.isMeteoringDown())
			{
				showMeteorFeedback();
				JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
				JukeBox.playSound(SfxFactory.ID_SFX_HERO_CHARGE_UP_END);
				actor.physicComponent.vy = -10;
			}
			else if (isInCloseCall)
			{
				showCloseCallFeedback();
			}
			else
			{
				JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
				JukeBox.playSound(SfxFactory.ID_SFX_HERO_CHARGE_UP_END);
				JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
			}
			// Boost keeps vx at least 10 and vy at most -10 (upward). Example: vx 4 gives max(10,
			// 16) = 16; vy -6 gives min(-10, -19) = -19; the meteor case's -10 gives -25.
			actor.physicComponent.vx = Math.max(10, actor.physicComponent.vx * 1.5f + 10);
			actor.physicComponent.vy = Math.min(-10, actor.physicComponent.vy * 1.5f - 10);
			showComboFeedback();
			TossGameScene.instanceToss.ui.viewPowerSmash.showTuto(false);
			// backToHero waits 60 frames after a hit and 45 after a miss.
			CallbackWaitEffect.addWaitCallbackToActor(actor, new Callback(new ActionCallable(backToHero), this, null), 60);
		}
		else
		{
			numSuccessInARow = 0;
			showMissedFeedback();
			CallbackWaitEffect.addWaitCallbackToActor(actor, new Callback(new ActionCallable(backToHero), this, null), 45);
		}
		// Runs on both outcomes: meteor mode stops, collision and enemy spawning stay off until
		// backToHero, and a smash is spent even on a miss.
		heroMonsterToss.meteorComponent.stopMeteorMode();
		heroMonsterToss.collisionComponent.enabled = false;
		heroMonsterToss.tossGameScene.enemyCreatorLogic.enabled = false;
		nbPowerShotLeft--;
		TossGameScene.instanceToss.ui.viewPowerSmash.nbPowerShotLeft = nbPowerShotLeft;
		TossGameScene.instanceToss.ui.viewPowerSmash.refresh();
	}
	
	
	private void showMeteorFeedback()
	{
		new UIMeteorStrike();
		EffectFlashColor.create(0xFF0000, 30);
		TossGameScene.instanceToss.metaResult.numPowerSmashMeteorStrike = TossGameScene.instanceToss.metaResult.numPowerSmashMeteorStrike + 1;
	}
	
	
	private void showCloseCallFeedback()
	{
		var closeCallFx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_CLOSE_CALL, (int)(actor.px - 190), PhysicReboundOnY.GROUND_Y - 50);
		JukeBox.playSound(SfxFactory.ID_SFX_HUGE_COMBO_2);
		JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
		JukeBox.playSound(SfxFactory.ID_SFX_HERO_CHARGE_UP_END);
		JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
		closeCallFx.renderComponent.animView.scaleX = 1.5f;
		closeCallFx.renderComponent.animView.scaleY = 1.5f;
		closeCallFx.renderComponent.animView.rotation = -14;
		var closeCallMc = closeCallFx.renderComponent.animView.anim.getChildByName("closeCallMc") as MovieClip;
		// The movie clip is set to a frame only when the bonus matches one of the three constants;
		// otherwise its frame is left unchanged, but the cash effect below still uses the amount.
		var closeCallCash = TossGameScene.instanceToss.metaResult.closeCallBonus;
		if (closeCallMc != null)
		{
			if (closeCallCash == GameConstants.CLOSE_CALL_CASH_1)
			{
				closeCallMc.gotoAndStop(1);
			}
			else if (closeCallCash == GameConstants.CLOSE_CALL_CASH_2)
			{
				closeCallMc.gotoAndStop(2);
			}
			else if (closeCallCash == GameConstants.CLOSE_CALL_CASH_3)
			{
				closeCallMc.gotoAndStop(3);
			}
		}
		TossGameScene.instanceToss.metaResult.numPowerSmashCloseCall = TossGameScene.instanceToss.metaResult.numPowerSmashCloseCall + 1;
		EffectCashCollected.createCashForAmount(closeCallCash, (int)actor.renderComponent.getXRelativeToScreen(), (int)actor.renderComponent.getYRelativeToScreen());
	}
	
	
	private void showMissedFeedback()
	{
		var missedFx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_MISSED, (int)actor.px, PhysicReboundOnY.GROUND_Y - 200);
		JukeBox.playSound(SfxFactory.ID_SFX_ERROR);
		JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
		missedFx.renderComponent.animView.scaleX = 1.5f;
		missedFx.renderComponent.animView.scaleY = 1.5f;
	}
	
	
	private void showComboFeedback()
	{
		var fxAnimId = 0;
		// numSuccessInARow is at least 1 here because a hit increments it first; 1 to 4 map to
		// their own animations, and 5 or more share the X7 animation and the Combox999 counter.
		if (numSuccessInARow == 1)
		{
			fxAnimId = AnimationFactory.ID_FX_GOOD;
			TossGameScene.instanceToss.metaResult.numPowerSmashCombox1 = TossGameScene.instanceToss.metaResult.numPowerSmashCombox1 + 1;
		}
		else if (numSuccessInARow == 2)
		{
			fxAnimId = AnimationFactory.ID_FX_X2COMBO;
			TossGameScene.instanceToss.metaResult.numPowerSmashCombox2 = TossGameScene.instanceToss.metaResult.numPowerSmashCombox2 + 1;
		}
		else if (numSuccessInARow == 3)
		{
			fxAnimId = AnimationFactory.ID_FX_X3COMBO;
			TossGameScene.instanceToss.metaResult.numPowerSmashCombox3 = TossGameScene.instanceToss.metaResult.numPowerSmashCombox3 + 1;
		}
		else if (numSuccessInARow == 4)
		{
			fxAnimId = AnimationFactory.ID_FX_X4COMBO;
			TossGameScene.instanceToss.metaResult.numPowerSmashCombox4 = TossGameScene.instanceToss.metaResult.numPowerSmashCombox4 + 1;
		}
		else
		{
			fxAnimId = AnimationFactory.ID_FX_X7COMBO;
			TossGameScene.instanceToss.metaResult.numPowerSmashCombox999 = TossGameScene.instanceToss.metaResult.numPowerSmashCombox999 + 1;
		}
		var comboFx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, fxAnimId, (int)(actor.px - 140), PhysicReboundOnY.GROUND_Y - 180);
		comboFx.renderComponent.animView.scaleX = 1.5f;
		comboFx.renderComponent.animView.scaleY = 1.5f;
	}
	
	
	private void backToHero()
	{
		TossGameScene.instanceToss.cameraLogic.setDefaultValues();
		actor.collisionComponent.enabled = true;
		heroMonsterToss.dashComponent.enabled = true;
		heroMonsterToss.tossGameScene.enemyCreatorLogic.enabled = true;
		heroMonsterToss.tossGameScene.enemyCreatorLogic.resetDistance();
		// The crowd cheers only after a hit, since a miss has reset the streak to 0.
		if (numSuccessInARow > 0)
		{
			JukeBox.playSound(SfxFactory.ID_SFX_CROWD);
		}
		inPowerSmashAnim = false;
	}
	
	
	public virtual bool isHeroCloseEnoughToSucceed()
	{
		// Success window: within 150 px above the ground line and with a render x offset under
		// 100.
		var isNearGround = actor.py > PhysicReboundOnY.GROUND_Y - 150;
		var isVisualOffsetSmall = actor.renderComponent.xVisualOffset < 100;
		return isNearGround && isVisualOffsetSmall;
	}
	
	
	public virtual bool isCloseCall()
	{
		// Projects the position 10 frames ahead while falling. Example: a hero 400 px above ground
		// falling at vy 12 projects to 280 px above, which is within the 300 px line, so this
		// returns true.
		var result = actor.py + actor.physicComponent.vy * 10 > PhysicReboundOnY.GROUND_Y - 300 && actor.physicComponent.vy > 0;
		return result;
	}
	
	
	/// <summary>
	/// Use this rather than the constructor alone; it sets heroMonsterToss, which update and
	/// spawnPowerSmash use.
	/// </summary>
	public static HeroMonsterPowerShotComponent addToActor(HeroMonsterToss actor)
	{
		var result = new HeroMonsterPowerShotComponent();
		actor.addComponent(result);
		result.heroMonsterToss = actor;
		return result;
	}
	
	
	public static bool hasInputForPowerSmash()
	{
		// A press counts only in the left 40% of the screen width and with y more than 100 px from
		// both the top and bottom edges; on a 1000x600 screen that is x < 400 and 100 < y < 500.
		var isOnLeftSide = KeyManager.IsMousePressed() && KeyManager.GetMousePos().x < UnityEngine.Screen.width * 0.4f;
		var isBelowTopMargin = KeyManager.IsMousePressed() && KeyManager.GetMousePos().y > 100;
		var isAboveBottomMargin = KeyManager.IsMousePressed() && KeyManager.GetMousePos().y < UnityEngine.Screen.height - 100;
		var isInVerticalZone = isAboveBottomMargin && isBelowTopMargin;
		var hasInput = isOnLeftSide && isInVerticalZone;
		return hasInput;
	}
}
