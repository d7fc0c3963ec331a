/*
 * Runs a catching minigame in which a flyer at the bottom eases toward the mouse x and bounces
 * back monsters that are thrown in from the left edge. Catching a descending monster scores 100
 * times the current multiplier, falling x2 icons raise the multiplier, and touching a mine ends
 * the game at once. update runs movement and the three collision scans only while the game is
 * live; after game over it waits for the wrecked flyer to drop past the ground before splashing
 * it. The tutorial arrow, once shown, pauses the first monster until the flyer comes within 75
 * units of it.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class MiniGame3 : MiniGameScene
{
	public FxBackground fxBackground;

	private int _numSuccess;

	/// <summary>
	/// Monsters in play. A catch leaves a monster in this list; removeMonster takes it out.
	/// </summary>
	private VectorFlash<HeroMonsterMinigame3> allMonsters = new VectorFlash<HeroMonsterMinigame3>();

	/// <summary>
	/// Falling x2 icons. Destroyed entries are pruned during checkCollisionWithMulti.
	/// </summary>
	private VectorFlash<GameEffect> allMulti = new VectorFlash<GameEffect>();

	/// <summary>
	/// Mines in play, pruned during checkCollisionWithMine.
	/// </summary>
	private VectorFlash<Minigame3Mine> allMines = new VectorFlash<Minigame3Mine>();

	private GameEffect _cannon;

	/// <summary>
	/// Non-looping wreck effect made in gameOver; update splashes it and clears it once it passes
	/// the ground.
	/// </summary>
	private GameEffect _cannonEnd;

	private bool _hasShownTuto;

	private GameEffect _tutoFx;

	/// <summary>
	/// The isTutoGuy monster that checkIfUnderstoodTuto compares against the flyer.
	/// </summary>
	private HeroMonsterMinigame3 firstMonster;

	/// <summary>
	/// Score factor, starting at 1; each x2 icon raises it by one and triggerBad resets it.
	/// </summary>
	private int multiplicator = 1;

	public override void start()
	{
		base.start();
		_hasShownTuto = false;
		fxBackground = new FxBackground();
		fxBackground.setStage(ModelStageEnum.STAGE_3);
		CameraFlash.mainCamera.px = CameraFlash.mainCamera.boundsFOV.width * 0.5f;
		CameraFlash.mainCamera.py = CameraFlash.mainCamera.boundsFOV.height * 0.5f - 50f;
		CameraFlash.mainCamera.boundsMax.y = -3520;
		CameraFlash.mainCamera.boundsMax.height = 4000;
		CameraFlash.mainCamera.updateBounds();
		_cannon = GameEffect.createLoopFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_MINIGAME3_FLYER_IDLE, (int)camera.px, PhysicReboundOnY.GROUND_Y - 50);
		_numSuccess = 0;
		_hasShownTuto = false;
		CallbackWaitEffect.addWaitCallFctToActor(CameraFlash.mainCamera, new CallableAction(delegate ()
		{
			this.startMinigame();
		}), 60);
		LogicCustomCursor.setCursorForMinigame();
	}

	private void startMinigame()
	{
		firstMonster = createMonster();
		firstMonster.isTutoGuy = true;
	}

	/// <summary>
	/// Returns null after game over, because delayed callbacks can still fire then.
	/// </summary>
	private HeroMonsterMinigame3 createMonster()
	{
		if (isGameOver)
		{
			return null;
		}
		HeroMonsterMinigame3 heroMonsterMinigame = new HeroMonsterMinigame3();
		float roll = Math.random();
		heroMonsterMinigame.px = camera.boundsFOV.left;
		// One roll drives the height and both speeds. Roll 0 gives y = top + 100, vx 2 and vy -5;
		// roll 1 gives y = top + half the height + 100, vx 6 and vy -8.
		heroMonsterMinigame.py = camera.boundsFOV.top + camera.boundsFOV.height * roll * 0.5f + 100f;
		heroMonsterMinigame.physicComponent.vx = roll * 4f + 2f;
		heroMonsterMinigame.physicComponent.vy = roll * -3f - 5f;
		heroMonsterMinigame.refresh();
		allMonsters.push(heroMonsterMinigame);
		return heroMonsterMinigame;
	}

	private GameEffect createMultiplicator()
	{
		if (isGameOver)
		{
			return null;
		}
		GameEffect gameEffect = GameEffect.createLoopFx(camera.gameVisualContainer.foreFxVisual, AnimationFactory.ID_FX_MINIGAME3_ICONX2, 0, 0);
		// The x lies in [left + 100, left + width) and the icon starts 50 above the view.
		gameEffect.px = camera.boundsFOV.left + 100 + (camera.boundsFOV.width - 100) * Math.random();
		gameEffect.py = camera.boundsFOV.top - 50;
		gameEffect.physicComponent = PhysicComponent.addToActor(gameEffect);
		gameEffect.physicComponent.vx = 0f;
		gameEffect.physicComponent.vy = 3f;
		// With no gravity, the icon keeps a constant vy of 3.
		gameEffect.physicComponent.gravY = 0f;
		gameEffect.refresh();
		allMulti.push(gameEffect);
		return gameEffect;
	}

	private Minigame3Mine createMines()
	{
		if (isGameOver)
		{
			return null;
		}
		Minigame3Mine minigame3Mine = new Minigame3Mine();
		minigame3Mine.px = camera.boundsFOV.left;
		// The mine gets vx in [3, 6), vy in [-5, -2), and a gravity change in [-0.1, 0).
		minigame3Mine.py = camera.boundsFOV.top + camera.getRandomYInBounds() * 0.5f;
		LogicDestroyOutsideOfBounds.addToActor(minigame3Mine);
		minigame3Mine.physicComponent.vx = Math.random() * 3f + 3f;
		minigame3Mine.physicComponent.vy = Math.random() * 3f + -5f;
		minigame3Mine.physicComponent.gravY += Math.random() * 0.1f - 0.1f;
		minigame3Mine.refresh();
		allMines.push(minigame3Mine);
		return minigame3Mine;
	}

	public override void update()
	{
		base.update();
		if (!isGameOver)
		{
			moveCannon();
			checkCollisionWithCannon();
			checkCollisionWithMulti();
			checkCollisionWithMine();
		}
		else if (_cannonEnd != null && !(_cannonEnd.py <= PhysicReboundOnY.GROUND_Y))
		{
			showPlouf((int)_cannonEnd.px, (int)_cannonEnd.py);
			_cannonEnd.destroy();
			_cannonEnd = null;
		}
		checkIfUnderstoodTuto();
	}

	private void checkIfUnderstoodTuto()
	{
		// Runs only after showTuto has created the arrow and before the tutorial has been
		// completed; the trigger is the flyer coming within 75 units of the first monster
		// horizontally.
		if (!_hasShownTuto && _tutoFx != null && !(Math.abs(firstMonster.px - _cannon.px) >= 75f))
		{
			_tutoFx.destroy();
			_tutoFx = null;
			firstMonster.physicComponent.enabled = true;
			firstMonster.isTutoGuy = false;
			_hasShownTuto = true;
			SfxFactory.playRandomMusic();
		}
	}

	private void moveCannon()
	{
		Point mouseInWorld = camera.getMouseInWorld();
		// Covers half the remaining gap on each update: with the mouse 200 ahead, the flyer moves
		// 100, then 50, then 25.
		float delta = (mouseInWorld.x - _cannon.px) * 0.5f;
		_cannon.px += delta;
		// Facing flips only when the step is larger than 2 either way, so small steps keep the
		// current facing.
		if (!(delta <= 2f))
		{
			_cannon.renderComponent.animView.scaleX = -1f;
		}
		if (!(delta >= -2f))
		{
			_cannon.renderComponent.animView.scaleX = 1f;
		}
	}

	public virtual void checkCollisionWithCannon()
	{
		for (int i = 0; i < allMonsters.length; i++)
		{
			HeroMonster heroMonster = allMonsters[i];
			// A catch needs vy above 0, py below cannon.py - 20 and a horizontal gap under 75.
			// Flipping vy on a catch keeps the same monster from being caught again straight away.
			if (!(heroMonster.physicComponent.vy <= 0f) && !(heroMonster.py <= _cannon.py - 20f) && !(Math.abs(heroMonster.px - _cannon.px) >= 75f))
			{
				onMonsterCatched(heroMonster);
			}
		}
	}

	public virtual void checkCollisionWithMulti()
	{
		for (int i = 0; i < allMulti.length; i++)
		{
			GameEffect gameEffect = allMulti[i];
			// Splicing steps i back so the next entry is not skipped.
			if (gameEffect.destroyed)
			{
				allMulti.splice(i, 1);
				i--;
			}
			else if (!(Math.abs(gameEffect.py - _cannon.py) >= 30f) && !(Math.abs(gameEffect.px - _cannon.px) >= 75f))
			{
				onMultiCatched(gameEffect);
			}
		}
	}

	public virtual void checkCollisionWithMine()
	{
		for (int i = 0; i < allMines.length; i++)
		{
			Minigame3Mine minigame3Mine = allMines[i];
			if (minigame3Mine.destroyed)
			{
				allMines.splice(i, 1);
				i--;
			}
			else if (!(minigame3Mine.py <= _cannon.py - 20f) && !(Math.abs(minigame3Mine.px - _cannon.px) >= 75f))
			{
				onMineCatched(minigame3Mine);
			}
		}
	}

	private void onMultiCatched(GameEffect multi)
	{
		multiplicator++;
		ui.setMultiplicator(multiplicator);
		// The icon is destroyed here and pruned on the next scan; its position is still read
		// below.
		multi.destroy();
		showGoodFeedback((int)multi.px, (int)(_cannon.py + 50f));
		JukeBox.playSound(SfxFactory.ID_SFX_REWARD);
		EffectX2Collected effectX2Collected = EffectX2Collected.create(ui, (int)multi.renderComponent.getXRelativeToScreen(), (int)multi.renderComponent.getYRelativeToScreen());
		// blinkScore runs when the collect effect reaches its end.
		effectX2Collected.endCallback = new Callback(new CallableAction(delegate ()
		{
			this.blinkScore();
		}), this, null);
	}

	private void blinkScore()
	{
		EffectFadeOut.addToActorWithSpecificMc(camera, ui.scoreMc, 30, 16777215u);
	}

	private void onMonsterCatched(HeroMonster monster)
	{
		showGoodFeedback((int)monster.px, (int)(_cannon.py + 50f));
		_cannon.renderComponent.setAnim(AnimationFactory.ID_FX_MINIGAME3_FLYER_HIT);
		// The hit animation plays once, and its end callback puts the idle animation back.
		_cannon.renderComponent.animView.addEndCallback(new Callback(new CallableAction(delegate ()
		{
			_cannon.renderComponent.setAnim(AnimationFactory.ID_FX_MINIGAME3_FLYER_IDLE);
		}), _cannon.renderComponent, null));
		EffectKickBack.addToActor(_cannon, 0, 30);
		EffectFadeOut.addToActor(_cannon, 5, 16777215u);
		JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_DIE_3);
		monster.physicComponent.vy = monster.physicComponent.vy * -1f;
		monster.renderLogic.setAnimRandomHit();
		monster.physicComponent.vx = monster.physicComponent.vx + 7f;
		_numSuccess++;
		// Example: with a multiplier of 3, each catch adds 300.
		score += 100 * multiplicator;
		JukeBox.playSound(SfxFactory.ID_SFX_ENTER_BLOB);
		refreshUI();
		addDifficulty();
	}

	private void onMineCatched(Minigame3Mine mine)
	{
		if (!isGameOver)
		{
			lives = 0;
			refreshUI();
			ui.viewLifeBar.flashLifeLost();
			gameOver();
		}
	}

	/// <summary>
	/// An extra monster comes at 3, 8, 25 and 65 successes. A x2 icon comes at 3 and at every
	/// multiple of 25, so 25 brings both.
	/// </summary>
	private void addDifficulty()
	{
		switch (_numSuccess)
		{
		case 3:
		case 8:
		case 25:
		case 65:
			createMonster();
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
	}

	public virtual void triggerGood(HeroMonsterMinigame3 heroMonster)
	{
		removeMonster(heroMonster);
		heroMonster.destroy();
		_numSuccess++;
		refreshUI();
		// The replacement arrives after a random wait between 30 and 90.
		CallbackWaitEffect.addWaitCallFctToActor(camera, new CallableAction(delegate ()
		{
			this.createMonster();
		}), 30f + Math.random() * 60f);
		addDifficulty();
	}

	public virtual void triggerMineGood(Minigame3Mine mine)
	{
		removeMine(mine);
		mine.destroy();
		showPlouf((int)mine.px, (int)mine.py);
	}

	private void showGoodFeedback(int x, int y)
	{
		GameEffect gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_GOOD, x, y);
		gameEffect.renderComponent.animView.rotation = Math.random() * -60f;
		// Inside wordMc, any child named "bubble" is hidden, whether it sits directly there or
		// under bubbleMc.
		MovieClip wordMc = gameEffect.renderComponent.animView.anim.getChildByName("wordMc") as MovieClip;
		MovieClip bubbleMc = wordMc.getChildByName("bubbleMc") as MovieClip;
		DisplayObject bubble = ((bubbleMc == null) ? wordMc.getChildByName("bubble") : bubbleMc.getChildByName("bubble"));
		if (bubble != null)
		{
			bubble.visible = false;
		}
	}

	public virtual void showTuto()
	{
		_tutoFx = GameEffect.createLoopFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_ARROW_MINIGAME3, (int)firstMonster.px, PhysicReboundOnY.GROUND_Y - 10);
	}

	private void showPlouf(int x, int y)
	{
		// Places two splashes 30 units to each side and 40 up, the second one mirrored; the sound
		// plays only once.
		GameEffect leftSplash = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, x - 30, y - 40);
		leftSplash.physicComponent = PhysicComponent.addToActor(leftSplash);
		leftSplash.renderComponent.animView.scaleX = 1f;
		JukeBox.playSound(SfxFactory.ID_SFX_SPLASH_WATER);
		GameEffect rightSplash = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, x + 30, y - 40);
		rightSplash.physicComponent = PhysicComponent.addToActor(rightSplash);
		rightSplash.renderComponent.animView.scaleX = -1f;
	}

	public virtual void triggerBad(HeroMonsterMinigame3 heroMonster)
	{
		// Losing a monster throws away any multiplier above 1.
		if (multiplicator > 1)
		{
			multiplicator = 1;
			EffectShakeUI.addToActor(camera, ui.scoreMc, 10, 10);
			ui.setMultiplicator(multiplicator);
		}
		showPlouf((int)heroMonster.px, (int)heroMonster.py);
		// This only takes the monster out of the list and does not destroy it here.
		removeMonster(heroMonster);
		// Lives are touched only while the game is running, so a late loss cannot lead to gameOver
		// twice.
		if (!isGameOver)
		{
			lives--;
			refreshUI();
			ui.viewLifeBar.flashLifeLost();
			if (lives <= 0)
			{
				gameOver();
			}
			else
			{
				CallbackWaitEffect.addWaitCallFctToActor(camera, new CallableAction(delegate ()
				{
					this.createMonster();
				}), 30f + Math.random() * 60f);
			}
		}
	}

	public override void gameOver()
	{
		base.gameOver();
		JukeBox.fadeAllMusicToDestroy(60);
		CallbackWaitEffect.addWaitCallbackToActor(camera, new Callback(new CallableAction(delegate ()
		{
			this.showGameOverUI();
		}), this, null), 160);
		// The flyer is replaced by a non-looping hit effect at the same spot; update splashes it
		// once it drops past the ground.
		_cannon.destroy();
		_cannonEnd = GameEffectRotate.createStaticFx(camera.gameVisualContainer.backFxVisual, AnimationFactory.ID_FX_MINIGAME3_FLYER_HIT, (int)_cannon.px, (int)_cannon.py);
		_cannonEnd.renderComponent.animView.isLooping = false;
	}

	private void showGameOverUI()
	{
		UIEndMinigame.createFromProgress(MetaGameProgress.instance.metaMinigameGroupProgress.minigame3Progress, score);
	}

	/// <summary>
	/// Removes only the first entry that matches the reference.
	/// </summary>
	private void removeMonster(HeroMonster monster)
	{
		for (int i = 0; i < allMonsters.length; i++)
		{
			if (allMonsters[i] == monster)
			{
				allMonsters.splice(i, 1);
				break;
			}
		}
	}

	/// <summary>
	/// Removes every entry that matches the reference.
	/// </summary>
	private void removeMine(Minigame3Mine mine)
	{
		for (int i = 0; i < allMines.length; i++)
		{
			if (allMines[i] == mine)
			{
				allMines.splice(i, 1);
			}
		}
	}
}
