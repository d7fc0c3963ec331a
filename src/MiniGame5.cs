/*
 * Runs a side-scrolling flyer minigame in which the camera drifts right while the hero is pinned
 * 100 units from the view's left edge, and each press lifts the hero against gravity. The first
 * press ends the tutorial through startMoving, which starts scrolling and the first missile chain.
 * Missiles enter at the right edge, and pickups drift in slower than the camera; each frame,
 * update tests both against the hero by squared distance. A missile hit stops input and clears
 * missiles. triggerGood scores, speeds up the camera through addDifficulty and schedules the next
 * missile, and triggerCrashed ends the game.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class MiniGame5 : MiniGameScene
{
	public FxBackground fxBackground;
	public HeroMonsterMinigame5 monster5;

	private int _numSuccess;
	public bool isTuto;

	public VectorFlash<Minigame5Missile> allMissile;
	private VectorFlash<GameEffect> allMulti;
	private  GameEffect _tuto;
	/// <summary>
	/// Set by a missile hit. It stops checkForClick, so the hero can no longer rise.
	/// </summary>
	private bool _hasBeenTouchedByMissile;

	private int multiplicator;

	public MiniGame5() : base()
	{
		allMissile = new VectorFlash<Minigame5Missile>();
		allMulti = new VectorFlash<GameEffect>();
		multiplicator = 1;
	}

	public override void start()
	{
		base.start();

		fxBackground = new FxBackground();
		fxBackground.setStage(ModelStageEnum.STAGE_3);

		CameraFlash.mainCamera.px = CameraFlash.mainCamera.boundsFOV.width * 0.5f;
		CameraFlash.mainCamera.py = CameraFlash.mainCamera.boundsFOV.height * 0.5f;

		CameraFlash.mainCamera.boundsMax.y = -3520;
		CameraFlash.mainCamera.boundsMax.height = 3960;
		CameraFlash.mainCamera.updateBounds();

		// The camera gets its own gravity-free physics, so setting its vx in startMoving and
		// addDifficulty scrolls the scene.
		CameraFlash.mainCamera.physicComponent = PhysicComponent.addToActor(CameraFlash.mainCamera);
		CameraFlash.mainCamera.physicComponent.gravY = 0f;

		monster5 = new HeroMonsterMinigame5();
		monster5.px = camera.boundsFOV.left + 100;
		monster5.py = CameraFlash.mainCamera.py;
		// The hero hangs still until startMoving turns on gravity 0.5.
		monster5.physicComponent.gravY = 0f;
		monster5.physicComponent.vy = 0f;

		ui.viewLifeBar.visual.visible = false;

		this._tuto = GameEffect.createLoopFx(camera.gameVisualContainer.foreFxVisual, AnimationFactory.ID_FX_TUTO_FINGER, (int)camera.px, (int)camera.py);
		this.isTuto = true;

		_numSuccess = 0;
		_hasBeenTouchedByMissile = false;

		LogicCustomCursor.setCursorForMinigame();
	}

	public virtual void startMoving()
	{
		CameraFlash.mainCamera.physicComponent.vx = 5;
		this.monster5.physicComponent.gravY = 0.5f;

		// The first missile arrives 120 after the first press, and later ones come from
		// triggerGood and addDifficulty.
		CallbackWaitEffect.addWaitCallbackToActor(monster5, new Callback(createMissile, this), 120);
		this._tuto.destroy();
		this._tuto = null;

		SfxFactory.playRandomMusic();
	}

	public override void update()
	{
		base.update();

		if (isGameOver == false)
		{
			// Pinning px to the view's left edge every frame keeps the hero in a fixed column
			// however fast the camera scrolls.
			monster5.px = camera.boundsFOV.left + 100;

			if (_hasBeenTouchedByMissile == false)
			{
				checkForClick();
			}

			this.checkForCollision();
			this.checkCollisionWithMulti();
		}
	}

	private void checkForClick()
	{
		if (KeyManager.IsMousePressed())
		{
			// A press only lifts the hero while it is below the top of the view, so repeated
			// presses cannot carry it above the view.
			if (this.monster5.py > this.camera.boundsFOV.top)
			{
				EffectFadeOut.addToActor(this.monster5, 10, 16777215);
				monster5.physicComponent.vy = -10;
				if (isTuto)
				{
					this.startMoving();
					isTuto = false;
				}
				JukeBox.playSound(SfxFactory.ID_SFX_TRANSITION_WOOSH_04);
			}
		}
	}

	private void checkForCollision()
	{
		for (int i = 0; i < allMissile.length; i++)
		{
			Minigame5Missile missile = allMissile[i];
			// A squared distance under 1500 means the centres are within about 38.7 units.
			if (Utils.getSquaredDistance(missile.px, missile.py, monster5.px, monster5.py) < 1500)
			{
				monster5.renderComponent.setAnim(AnimationFactory.ID_FX_MINIGAME3_FLYER_HIT);
				SfxFactory.playRandomMegaPunch();
				JukeBox.playSound(SfxFactory.ID_SFX_BIG_EXPLOSION);
				JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);
				// gameOver is not called here, so update keeps running and keeps checking pickups.
				this.killAllMissiles();
				_hasBeenTouchedByMissile = true;
				// The missile list was just replaced, so the loop stops.
				break;
			}
		}
	}

	public virtual void checkCollisionWithMulti()
	{
		for (int i = 0; i < allMulti.length; i++)
		{
			GameEffect m = allMulti[i];

			if (m.destroyed == true)
			{
				// Stepping i back after the splice visits the entry that moved into this slot.
				this.allMulti.splice(i, 1);
				i--;
			}
			else if (Utils.getSquaredDistance(m.px, m.py, monster5.px, monster5.py) < 1500)
			{
				this.onMultiCatched(m);
			}
			else if (m.px < camera.boundsFOV.left - 50)
			{
				m.destroy();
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
		fx.endCallback = new Callback(blinkScore, this);
	}

	private void blinkScore()
	{
		EffectFadeOut.addToActorWithSpecificMc(camera, this.ui.scoreMc, 30, 16777215);
	}

	private GameEffect createMultiplicator()
	{
		if (isGameOver)
		{
			return null;
		}

		GameEffect multi = GameEffect.createLoopFx(camera.gameVisualContainer.foreFxVisual, AnimationFactory.ID_FX_MINIGAME3_ICONX2, 0, 0);

		// Pickups enter at the right edge at a random height between 50 below the top and 150
		// above the bottom of the view.
		multi.px = camera.boundsFOV.right;
		multi.py = camera.boundsFOV.top + 50 + Math.random() * (camera.boundsFOV.height - 200);

		multi.physicComponent = PhysicComponent.addToActor(multi);
		// Moving 3 slower than the camera, a pickup drifts left across the screen at 3 per step.
		multi.physicComponent.vx = CameraFlash.mainCamera.physicComponent.vx - 3;
		multi.physicComponent.vy = 0;
		multi.physicComponent.gravY = 0;

		multi.refresh();
		this.allMulti.push(multi);

		return multi;
	}

	private void addDifficulty()
	{
		switch (_numSuccess)
		{
			case 3:
			case 15:
			case 35:
			case 65:
			case 115:
			{
				// Each listed success count starts one more missile chain after 20.
				CallbackWaitEffect.addWaitCallbackToActor(monster5, new Callback(createMissile, this), 20);
			}
			break;
		}

		if (_numSuccess == 3)
		{
			createMultiplicator();
		}

		if (_numSuccess % 25 == 0)
		{
			createMultiplicator();
		}

		// Each success adds 0.25 to scroll speed; after 10 successes from startMoving's 5, the
		// camera moves at 7.5.
		CameraFlash.mainCamera.physicComponent.vx = CameraFlash.mainCamera.physicComponent.vx + 0.25f;
	}

	private Minigame5Missile createMissile()
	{
		if (isGameOver)
		{
			return null;
		}

		Minigame5Missile missile = new Minigame5Missile();
		allMissile.push(missile);

		missile.px = camera.boundsFOV.right;
		missile.py = camera.getRandomYInBounds();

		// Same wait rule as the count-based cap: with random 0 and 60 successes, 45 minus the cap
		// of 25 gives 20.
		missile.waitBeforeFalling = (int)(45 + Math.random() * 15);
		missile.waitBeforeFalling = (int)(missile.waitBeforeFalling - Math.min(_numSuccess * 0.5f, 25));

		// If no missile is within 60 of the hero's height, the new one is aimed at that height.
		if (this.hasAtLeastOneMissileInFrontMonster() == false)
		{
			missile.py = monster5.py;
		}

		return missile;
	}

	private bool hasAtLeastOneMissileInFrontMonster()
	{
		for (int i = 0; i < allMissile.length; i++)
		{
			Minigame5Missile m = allMissile[i];
			if (this.isInFrontMonster(m))
			{
				return true;
			}
		}
		return false;
	}

	private bool isInFrontMonster(Minigame5Missile m)
	{
		// Only vertical distance is compared: a missile within 60 units of the hero's height, at
		// any distance ahead, counts as in front.
		return Math.abs(m.py - monster5.py) < 60;
	}

	public virtual void triggerGood(Minigame5Missile missile)
	{
		this._numSuccess++;
		score += 100*multiplicator;
		this.refreshUI();

		// addDifficulty runs after the increment, so the counts it checks start at 1.
		this.addDifficulty();

		// This chain's next missile comes after 30 plus a random share of 30, timed on the camera.
		CallbackWaitEffect.addWaitCallbackToActor(camera, new Callback(createMissile, this), (30 + Math.random() * 30));

		this.removeMissile(missile);

		GameEffect fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_GOOD, (int)camera.px, (int)camera.py);
		fx.renderComponent.animView.rotation = -(Math.random() * 60);
		// The effect follows the camera. The offsets place it half a view width left of the camera
		// plus 100, and vertically at the missile's height.
		FollowActorComponent.addToActor(fx, camera);
		fx.renderComponent.xVisualOffset = -camera.boundsFOV.width * 0.5f + 100;
		fx.renderComponent.yVisualOffset = missile.py-camera.py;

		MovieClip wordMc = fx.renderComponent.animView.anim.getChildByName("wordMc") as MovieClip;

		MovieClip bubbleMc = wordMc.getChildByName("bubbleMc") as MovieClip;
		DisplayObject bubble = null;
		// The bubble may sit inside a bubbleMc child or directly under wordMc, and whichever is
		// found is hidden.
		if (bubbleMc != null)
		{
			bubble = bubbleMc.getChildByName("bubble");
		}
		else
		{
			bubble = wordMc.getChildByName("bubble");
		}
		if (bubble != null)
		{
			bubble.visible = false;
		}

		missile.destroy();
	}

	public virtual void triggerCrashed()
	{
		// gameOver runs first and stops the scroll, and then the camera is set to follow the hero
		// with slow easing.
		this.gameOver();

		FollowActorComponent cameraFollow = FollowActorComponent.addToActor(camera, monster5);
		cameraFollow.easeX = 0.05f;
		cameraFollow.easeY = 0.01f;
		CameraFlash.mainCamera.boundsMax.height = 4000;

		JukeBox.fadeAllMusicToDestroy(60);
	}

	public override void gameOver()
	{
		base.gameOver();

		this.killAllMissiles();
		// Stopping the scroll holds the scene still until the end screen appears 90 later.
		CameraFlash.mainCamera.physicComponent.vx = 0;

		EffectShake.addToActor(camera, 15, 15);

		CallbackWaitEffect.addWaitCallbackToActor(camera, new Callback(showGameOverUI, this), 90);
	}

	private void showGameOverUI()
	{
		UIEndMinigame.createFromProgress(MetaGameProgress.instance.metaMinigameGroupProgress.minigame5Progress, this.score);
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

		// The list is replaced after every missile in it has been destroyed.
		this.allMissile = new VectorFlash<Minigame5Missile>();
	}

	private void removeMissile(Minigame5Missile missileToRemove)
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
