/*
 * Runs a catch-or-dodge minigame in which missiles appear at the top of the view while the hero
 * stands near the ground line. Each frame, update checks falling missiles and falling multiplier
 * pickups against the hero's horizontal position. A missile that drops into the ground band within
 * reach costs a life. triggerGood and triggerBad each schedule the next createMissile, so each
 * missile chain keeps itself going, and addDifficulty starts extra chains at set success counts.
 * Score per success is 100 times multiplicator. gameOver clears all missiles, and after that any
 * pending spawn returns null.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class MiniGame4 : MiniGameScene
{
	public FxBackground fxBackground;
	public HeroMonsterMinigame4 monster4;

	/// <summary>
	/// Count of triggerGood calls. It shortens missile wait times, raises missile speed and picks
	/// the difficulty steps in addDifficulty.
	/// </summary>
	private int _numSuccess;
	public VectorFlash<Minigame4Missile> allMissile;
	private VectorFlash<GameEffect> allMulti;
	/// <summary>
	/// Score factor. It starts at 1 and rises by one per caught pickup, so after two pickups each
	/// success scores 300.
	/// </summary>
	private int multiplicator;

	public MiniGame4() : base()
	{
		allMissile = new VectorFlash<Minigame4Missile>();
		allMulti = new VectorFlash<GameEffect>();
		multiplicator = 1;
	}

	public override void start()
	{
		base.start();

		fxBackground = new FxBackground();

		CameraFlash.mainCamera.px = CameraFlash.mainCamera.boundsFOV.width * 0.5f;
		CameraFlash.mainCamera.py = CameraFlash.mainCamera.boundsFOV.height * 0.5f;

		CameraFlash.mainCamera.boundsMax.width = 0;
		CameraFlash.mainCamera.boundsMax.y = -3520;
		CameraFlash.mainCamera.boundsMax.height = 3980;
		CameraFlash.mainCamera.updateBounds();

		monster4 = new HeroMonsterMinigame4();
		monster4.px = camera.px;
		monster4.py = PhysicReboundOnY.GROUND_Y - 10;

		// Overrides the base default of 3, so the first missile handled by triggerBad ends the
		// game.
		lives = 1;
		multiplicator = 1;
		_numSuccess = 0;

		ui.viewLifeBar.visual.visible = false;

		GameEffect tuto = GameEffect.createLoopFx(CameraFlashContainers.instance.backgroundVisual, AnimationFactory.ID_FX_MINIGAME4_TUTO, 0, 0);
		DisplayObject next = tuto.renderComponent.animView.anim.getChildByName("next");
		next.x += ResolutionManager.GetXOffsetRight() * 2;

		SfxFactory.playRandomMusicFade();


		// Starts the first missile chain 30 after start. Later missiles are only scheduled from
		// triggerGood, triggerBad and addDifficulty.
		CallbackWaitEffect.addWaitCallFctToActor(camera, this.createMissile, 30);
	}

	public override void update()
	{
		base.update();
		this.checkForMissiles();
		this.checkCollisionWithMulti();
		MainGame.instance.stage.focus = null;
	}

	private GameEffect createMultiplicator()
	{
		if (isGameOver)
		{
			return null;
		}

		GameEffect multi = GameEffect.createLoopFx(camera.gameVisualContainer.foreFxVisual, AnimationFactory.ID_FX_MINIGAME3_ICONX2, 0, 0);

		// X lies between left + 100 and the right edge; e.g. a view 800 wide starting at 0 with
		// random 0.5 gives 100 + 350 = 450.
		multi.px = camera.boundsFOV.left + 100 + (camera.boundsFOV.width - 100) * Math.random();
		multi.py = camera.boundsFOV.top - 50;

		multi.physicComponent = PhysicComponent.addToActor(multi);
		multi.physicComponent.vx = 0;
		// Pickups fall straight down at 3 per step with no gravity, starting 50 above the view.
		multi.physicComponent.vy = 3;
		multi.physicComponent.gravY = 0;

		multi.refresh();
		this.allMulti.push(multi);

		return multi;
	}

	public virtual void checkForMissiles()
	{
		for (int i = 0; i < allMissile.length; i++)
		{
			Minigame4Missile m = allMissile[i];

			// Only a descending missile that has come within 30 of the ground line and is within
			// 60 units of the hero horizontally counts as a bad hit here.
			if (m.physicComponent.vy > 0)
			{
				if (m.py > PhysicReboundOnY.GROUND_Y - 30)
				{
					if (this.isAboveMonster(m))
					{
						this.triggerBad(m);
					}
				}
			}
		}
	}

	public virtual void checkCollisionWithMulti()
	{
		for (int i = 0; i < allMulti.length; i++)
		{
			GameEffect m = allMulti[i];

			if (m.destroyed)
			{
				// Removing a destroyed pickup shifts later entries down, so i is stepped back to
				// visit the entry that moved into this slot.
				allMulti.splice(i, 1);
				i--;
			}
			else if (m.py > PhysicReboundOnY.GROUND_Y - 30)
			{
				if (this.isAboveMonster(m))
				{
					this.onMultiCatched(m);
				}
				else if (m.py > PhysicReboundOnY.GROUND_Y)
				{
					// A missed pickup is destroyed once it is below the ground line, and the
					// destroyed branch above drops it from the list on a later pass.
					m.destroy();
				}
			}
		}
	}

	private void onMultiCatched(GameEffect m)
	{
		multiplicator++;
		ui.setMultiplicator(multiplicator);
		m.destroy();
		JukeBox.playSound(SfxFactory.ID_SFX_REWARD);

		EffectX2Collected fx = EffectX2Collected.create(ui, (int)(m.renderComponent.getXRelativeToScreen()), (int)(m.renderComponent.getYRelativeToScreen()));
		// When the collect effect finishes, blinkScore flashes the score display.
		fx.endCallback = new Callback(blinkScore, this);
	}

	private void blinkScore()
	{
		EffectFadeOut.addToActorWithSpecificMc(camera, this.ui.scoreMc, 30, 16777215);
	}

	private bool hasAtLeastOneMissileAboveMonster()
	{
		for (int i = 0; i < allMissile.length; i++)
		{
			Minigame4Missile m = allMissile[i];
			if (this.isAboveMonster(m))
			{
				return true;
			}		
		}
		return false;
	}

	private bool isAboveMonster(Actor m)
	{
		// Vertical position is ignored, so a missile anywhere in the column counts.
		return Math.abs(m.px - monster4.px) < 60;
	}

	public virtual void triggerBad(Minigame4Missile missile)
	{
		lives--;
		this.removeMissile(missile);

		showExplosion((int)missile.px, (int)missile.py);
		JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);

		missile.destroy();
		// The isGameOver check keeps gameOver from running twice if several missiles hit.
		if (lives <= 0)
		{
			if (this.isGameOver == false)
			{
				this.gameOver();
			}
		}
		else
		{
			// With lives left, the lost missile's chain continues after 10 plus a random share of
			// 10.
			CallbackWaitEffect.addWaitCallbackToActor(monster4, new Callback(createMissile, this), (10+Math.random() * 10));
		}
	}

	public virtual void triggerGood(Minigame4Missile missile)
	{
		this.showExplosion((int)missile.px, (int)missile.py);

		JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);

		GameEffect fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_GOOD, (int)missile.px, (int)missile.py);
		fx.renderComponent.animView.rotation = -(Math.random() * 60);
			
		_numSuccess++;
		score += (100 * multiplicator);
		this.refreshUI();

		this.removeMissile(missile);
		missile.destroy();
		// Refills this chain after 30 plus a random share of 30.
		CallbackWaitEffect.addWaitCallbackToActor(monster4, new Callback(createMissile, this), (30 + Math.random() * 30));

		EffectShake.addToActor(camera, 5, 5);

		this.addDifficulty();
	}

	private void showExplosion(int x, int y)
	{
		GameEffect fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_EXPLOSIONMINIGAME1, x, y);
		fx.renderComponent.animView.scaleX = 2;
		fx.renderComponent.animView.scaleY = 2;

		EffectShake.addToActor(camera, 15, 15);
	}

	public override void gameOver()
	{
		base.gameOver();

		this.killAllMissiles();
		monster4.isControlEnabled = false;

		CallbackWaitEffect.addWaitCallbackToActor(camera, new Callback(showGameOverUI, this), 90);

		JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_DIE_5);
		JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_DIE_8);
		JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_DIE_6);
	}

	private void showGameOverUI()
	{
		UIEndMinigame.createFromProgress(MetaGameProgress.instance.metaMinigameGroupProgress.minigame4Progress, this.score);
	}

	private void addDifficulty()
	{
		// At 3, 15, 35, 65 and 115 successes another missile chain starts after 20, so by the
		// 115th success five extra chains run beside the first.
		switch (_numSuccess)
		{
			case 3:
			case 15:
			case 35:
			case 65:
			case 115:
			{
				CallbackWaitEffect.addWaitCallbackToActor(monster4, new Callback(createMissile, this), 20);
			}
			break;
		}

		if (_numSuccess == 3)
		{
			createMultiplicator();
		}

		// Adds a pickup at every 25th success (25, 50, …), and the check above adds one at 3. The
		// count is at least 1 here because triggerGood increments it first.
		if (_numSuccess % 25 == 0)
		{
			createMultiplicator();
		}
	}

	private Minigame4Missile createMissile()
	{
		if (isGameOver)
		{
			return null;
		}

		Minigame4Missile missile = new Minigame4Missile();
		allMissile.push(missile);

		missile.px = camera.getRandomXInBounds();
		missile.py = camera.boundsFOV.top;

		// Wait is 45 plus a random share of 15, less half the success count capped at 25. With
		// random 0.4 and 10 successes, (int)51 minus 5 gives 46.
		missile.waitBeforeFalling = (int)(45 + Math.random() * 15);
		missile.waitBeforeFalling = (int)(missile.waitBeforeFalling - Math.min(_numSuccess * 0.5f, 25));

		// Speed rises 0.1 per success, capped at +10 from 100 successes on.
		missile.speedMissile = missile.speedMissile + Math.min(_numSuccess * 0.1f, 10);

		// The first missile spawns at a fixed spot near the left edge. Later ones move straight
		// above the hero when no missile is already within 60 units of it horizontally, so each
		// spawn leaves at least one missile over the hero.
		if (_numSuccess <= 0)
		{
			missile.px = camera.boundsFOV.left + 100;
		}
		else
		{
			if (this.hasAtLeastOneMissileAboveMonster() == false)
			{
				missile.px = monster4.px;
			}
		}

		return missile;
	}

	private void killAllMissiles()
	{
		for (int i = 0; i < allMissile.length; i++)
		{
			Actor missile = allMissile[i];
			GameEffectPlayOnce fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_EXPLOSIONMINIGAME1, (int)missile.px, (int)missile.py);
			fx.renderComponent.animView.scaleX = 2;
			fx.renderComponent.animView.scaleY = 2;

			missile.destroy();
		}

		// The list is replaced rather than spliced, since every missile in it was destroyed in the
		// loop.
		this.allMissile = new VectorFlash<Minigame4Missile>();
	}

	private void removeMissile(Minigame4Missile missileToRemove)
	{
		for (int i = 0; i < allMissile.length; i++)
		{
			Actor missile = allMissile[i];
			if (missile == missileToRemove)
			{
				allMissile.splice(i, 1);
			}
		}

	}
}
