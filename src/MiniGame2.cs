/*
 * Runs a sorting minigame in which monsters drop from above the camera and bounce between the
 * screen sides, and the player drags each one to its own edge zone, the left one for monsters
 * flagged isLeft and the right one for the others. update ages the combo window and then routes
 * mouse or touch input into grab, drag and release. A release lands in triggerChoice, which leads
 * either to the good path (score, combo, difficulty) or the bad path (explosion and, after the
 * first success, a lost life). allMonsters is the shared list that spawning, picking, destroying
 * and the final clear-out all work on.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class MiniGame2 : MiniGameScene
{
	/// <summary>
	/// Created in start only and not read again here.
	/// </summary>
	public FxBackground fxBackground;

	/// <summary>
	/// Every live monster in play; getMonsterGrabbed searches it and destroyMonster and
	/// killAllMonsters empty it.
	/// </summary>
	public VectorFlash<HeroMonsterMinigame2> allMonsters = new VectorFlash<HeroMonsterMinigame2>();

	/// <summary>
	/// Mouse path only: set on press, moved to the cursor on each update, and cleared after
	/// release.
	/// </summary>
	public HeroMonsterMinigame2 monsterDragged;

	/// <summary>
	/// Kept so destroyTuto can cancel the delayed showTuto if the player scores before it fires.
	/// </summary>
	private CallbackWaitEffect tutoWaitCallback;

	private UITutoMinigame2 tutoMinigame;

	/// <summary>
	/// Countdown, reduced by game speed on each update; while it stays above zero, the next success
	/// extends the combo.
	/// </summary>
	private float comboWait;

	private int combo;

	public int numSuccess;

	/// <summary>
	/// How many ground heights getRandomGroundY may pick from (1 to 3); addDifficulty raises it.
	/// </summary>
	private int numGroundUnlocked;

	/// <summary>
	/// Child index, in the right background effect's visual, just below its anim; createFloor puts
	/// each new floor anim at this index.
	/// </summary>
	private int indexChildOfNewBackground;

	/// <summary>
	/// Reused for every touch conversion.
	/// </summary>
	private Point touchPoint = new Point();

	[NonSerialized]
	private static int Y_GROUND = PhysicReboundOnY.GROUND_Y;

	[NonSerialized]
	private static int Y_GROUND_2 = PhysicReboundOnY.GROUND_Y - 120;

	[NonSerialized]
	private static int Y_GROUND_3 = PhysicReboundOnY.GROUND_Y - 220;

	public override void start()
	{
		base.start();
		this.numSuccess = 0;
		this.numGroundUnlocked = 1;
		this.fxBackground = new FxBackground();
		CameraFlash.mainCamera.px = CameraFlash.mainCamera.boundsFOV.width * 0.5f;
		CameraFlash.mainCamera.py = CameraFlash.mainCamera.boundsFOV.height * 0.5f;
		CameraFlash.mainCamera.boundsMax.y = -3520;
		CameraFlash.mainCamera.boundsMax.height = 4000;
		CameraFlash.mainCamera.updateBounds();
		GameEffect.createLoopFx(CameraFlashContainers.instance.backgroundVisual, AnimationFactory.ID_FX_MINIGAME2_LEFT, 0, 500);
		GameEffect gameEffect = GameEffect.createLoopFx(CameraFlashContainers.instance.backgroundVisual, AnimationFactory.ID_FX_MINIGAME2_RIGHT, (int)CameraFlash.mainCamera.boundsFOV.right, 500);
		// Recorded here because createFloor needs it later for its child index.
		indexChildOfNewBackground = gameEffect.renderComponent.animView.visual.getChildIndex(gameEffect.renderComponent.animView.anim) - 1;
		CallbackWaitEffect.addWaitCallFctToActor(camera, new CallableAction(delegate ()
		{
			this.startMinigame();
		}), 60);
		// The tutorial only appears if nothing has cancelled this callback within its 240 wait.
		tutoWaitCallback = CallbackWaitEffect.addWaitCallFctToActor(camera, new CallableAction(delegate ()
		{
			this.showTuto();
		}), 240);
		LogicCustomCursor.setCursorForMinigame();
	}

	private void showTuto()
	{
		tutoMinigame = new UITutoMinigame2();
		tutoMinigame.renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.backgroundVisual);
	}

	/// <summary>
	/// Runs on every good choice and on destroy, so it has to tolerate a tutorial that was never
	/// shown or was already closed.
	/// </summary>
	private void destroyTuto()
	{
		if (tutoMinigame != null && !tutoMinigame.destroyed)
		{
			tutoMinigame.close();
		}
		if (!tutoWaitCallback.destroyed)
		{
			tutoWaitCallback.destroyAndRemoveFromActor();
		}
	}

	private void startMinigame()
	{
		HeroMonsterMinigame2 heroMonsterMinigame = createMonster();
		// Only the opening monster gets this gravity; createMonster leaves gravity as it is for
		// all later spawns.
		heroMonsterMinigame.physicRebound.gravY = 0.2f;
	}

	private HeroMonsterMinigame2 createMonster()
	{
		HeroMonsterMinigame2 heroMonsterMinigame = new HeroMonsterMinigame2();
		heroMonsterMinigame.px = camera.getRandomXInBounds();
		heroMonsterMinigame.py = camera.boundsFOV.top - 50;
		// The horizontal speed falls in [3, 6) and takes a random sign on the next lines.
		heroMonsterMinigame.physicComponent.vx = Math.random() * 3f + 3f;
		heroMonsterMinigame.physicRebound.myGroundY = getRandomGroundY();
		if (Math.random() < 0.5f)
		{
			heroMonsterMinigame.physicComponent.vx = heroMonsterMinigame.physicComponent.vx * -1f;
		}
		// Before the first success, every spawn is forced to the left side with a long
		// waitBeforeDie, so the opening choice is always the same.
		if (numSuccess <= 0)
		{
			heroMonsterMinigame.isLeft = true;
			heroMonsterMinigame.waitBeforeDie = 6000;
			heroMonsterMinigame.refresh();
		}
		allMonsters.push(heroMonsterMinigame);
		ReboundOnCameraSide.addToActor(heroMonsterMinigame);
		return heroMonsterMinigame;
	}

	private int getRandomGroundY()
	{
		// A single roll decides the ground. With three grounds, roll 0.2 gives Y_GROUND, 0.5 gives
		// Y_GROUND_2 and 0.8 gives Y_GROUND_3.
		float roll = Math.random();
		if (numGroundUnlocked <= 1)
		{
			return Y_GROUND;
		}
		if (numGroundUnlocked <= 2)
		{
			return (!(roll < 0.5f)) ? Y_GROUND_2 : Y_GROUND;
		}
		if (roll < 0.33f)
		{
			return Y_GROUND;
		}
		return (!(roll < 0.66f)) ? Y_GROUND_3 : Y_GROUND_2;
	}

	public override void update()
	{
		base.update();
		checkForCombo();
		// Mouse input is used when not on a device and touch input on a device; only the mouse
		// path in this class drags, releases and judges.
		if (VersionInfo.isNotOnDevice())
		{
			checkForGrabWithMouse();
			dragMonsterWithMouse();
			checkForReleaseWithMouse();
		}
		else
		{
			checkForGrabWithTouch();
		}
	}

	public virtual void checkForGrabWithTouch()
	{
		Touch[] touches = Input.touches;
		// Only touches in their Began phase can grab. A monster grabbed by touch is handed the
		// Touch itself, and no position is updated here.
		foreach (Touch touch in touches)
		{
			if (touch.phase != TouchPhase.Began)
			{
				continue;
			}
			touchPoint = Utils.touchToPoint(touch, touchPoint);
			touchPoint = camera.getPointInWorld(touchPoint, touchPoint);
			HeroMonsterMinigame2 monsterGrabbed = getMonsterGrabbed(touchPoint);
			if (monsterGrabbed != null)
			{
				monsterGrabbed.grabWithTouch(touch);
			}
		}
	}

	public virtual void checkForGrabWithMouse()
	{
		if (KeyManager.IsMousePressed())
		{
			// This is assigned even when it is null, so a press on empty space leaves nothing
			// dragged.
			monsterDragged = getMonsterGrabbed(camera.getMouseInWorld());
			if (monsterDragged != null)
			{
				monsterDragged.grab();
			}
		}
	}

	public virtual void dragMonsterWithMouse()
	{
		if (monsterDragged != null)
		{
			monsterDragged.px = camera.getMouseInWorld().x;
			monsterDragged.py = camera.getMouseInWorld().y;
		}
	}

	public virtual void checkForReleaseWithMouse()
	{
		// The destroyed check skips a monster that was removed while being held.
		if (KeyManager.IsMouseReleased() && monsterDragged != null && !monsterDragged.destroyed)
		{
			monsterDragged.release();
			triggerChoice(monsterDragged);
			monsterDragged = null;
		}
	}

	/// <summary>
	/// Zones reach 350 units in from each camera edge. A release between them judges nothing and
	/// simply lets the monster go. If the view is narrower than 700, the left test wins where the
	/// zones overlap.
	/// </summary>
	public virtual void triggerChoice(HeroMonsterMinigame2 m)
	{
		if (hasBeenReleasedLeft(m) && m.isLeft)
		{
			triggerGoodChoice(m);
		}
		else if (hasBeenReleasedRight(m) && !m.isLeft)
		{
			triggerGoodChoice(m);
		}
		else if (hasBeenReleasedLeft(m) || hasBeenReleasedRight(m))
		{
			triggerBadChoice(m);
		}
	}

	public virtual void triggerGoodChoice(HeroMonsterMinigame2 m)
	{
		if (m.isLeft)
		{
			GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_MONSTER_DISAPPEAR, (int)m.px, (int)m.py);
		}
		else
		{
			GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_MINIGAME2_MONSTER_DISAPPEAR, (int)m.px, (int)m.py);
		}
		destroyMonster(m);
		// The UI is refreshed before numSuccess is incremented.
		refreshUI();
		numSuccess++;
		// addDifficulty reads the new numSuccess, so it has to follow the increment.
		addDifficulty();
		destroyTuto();
		if (numSuccess == 1)
		{
			SfxFactory.playRandomMusic();
		}
		// Combo, then feedback, then score: the feedback and the score both read the combo value
		// just updated.
		addComboIfQuickEnough();
		showComboFeedback(m);
		addScoreRelatedToCombo();
	}

	private void checkForCombo()
	{
		// Once the window has run out, combo drops to 0, so a later success starts again at 1.
		if (!(comboWait > 0f))
		{
			combo = 0;
		}
		else
		{
			comboWait -= GameSpeed.getSpeed();
		}
	}

	/// <summary>
	/// The window narrows as the combo rises. A first hit sets it to 100, a second hit within it
	/// gives combo 2 with 30, a third and fourth get 15 each. Combo 5 is the cap and closes the
	/// window, so the next success begins again at 1.
	/// </summary>
	private void addComboIfQuickEnough()
	{
		if (comboWait > 0f)
		{
			combo++;
			if (combo < 5)
			{
				if (combo < 3)
				{
					comboWait = 30f;
				}
				else
				{
					comboWait = 15f;
				}
			}
			else
			{
				combo = 5;
				comboWait = 0f;
			}
		}
		else
		{
			combo = 1;
			comboWait = 100f;
		}
	}

	/// <summary>
	/// After addComboIfQuickEnough, combo is always between 1 and 5, so one of the branches always
	/// assigns gameEffect.
	/// </summary>
	private void showComboFeedback(HeroMonsterMinigame2 m)
	{
		GameEffect gameEffect = null;
		if (combo <= 1)
		{
			gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_GOOD, (int)m.px, (int)m.py);
			JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL);
		}
		else if (combo <= 2)
		{
			gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_X2COMBO, (int)m.px, (int)m.py);
			JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
		}
		else if (combo <= 3)
		{
			gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_X3COMBO, (int)m.px, (int)m.py);
			JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
			JukeBox.playSound(SfxFactory.ID_SFX_CROWD);
		}
		else if (combo <= 4)
		{
			gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_X4COMBO, (int)m.px, (int)m.py);
			JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
		}
		else if (combo == 5)
		{
			gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_X7COMBO, (int)m.px, (int)m.py);
			// The combo-5 effect is pushed to 150 units inside whichever edge is nearer the camera
			// centre.
			if (!(gameEffect.px <= CameraFlash.mainCamera.px))
			{
				gameEffect.px = CameraFlash.mainCamera.boundsFOV.right - 150;
			}
			else
			{
				gameEffect.px = CameraFlash.mainCamera.boundsFOV.left + 150;
			}
			JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
			JukeBox.playSound(SfxFactory.ID_SFX_CROWD);
			JukeBox.playSound(SfxFactory.ID_SFX_HUGE_COMBO_2);
		}
		// Inside the effect's wordMc, any child named "bubble" is hidden, whether it sits directly
		// there or under bubbleMc.
		MovieClip wordMc = gameEffect.renderComponent.animView.anim.getChildByName("wordMc") as MovieClip;
		MovieClip bubbleMc = wordMc.getChildByName("bubbleMc") as MovieClip;
		DisplayObject bubble = null;
		bubble = ((bubbleMc == null) ? wordMc.getChildByName("bubble") : bubbleMc.getChildByName("bubble"));
		if (bubble != null)
		{
			bubble.visible = false;
		}
		SfxFactory.playRandomWoosh();
		gameEffect.renderComponent.animView.rotation = Math.random() * -60f;
		// Clamps the effect to at least 80 units inside both edges of the view.
		gameEffect.px = Math.min(gameEffect.px, CameraFlash.mainCamera.boundsFOV.right - 80);
		gameEffect.px = Math.max(gameEffect.px, CameraFlash.mainCamera.boundsFOV.left + 80);
	}

	/// <summary>
	/// The score equals 100 times the combo, from 100 for combo 1 to 500 for combo 5.
	/// </summary>
	private void addScoreRelatedToCombo()
	{
		if (combo >= 5)
		{
			score += 500;
		}
		else if (combo >= 4)
		{
			score += 400;
		}
		else if (combo >= 3)
		{
			score += 300;
		}
		else if (combo >= 2)
		{
			score += 200;
		}
		else
		{
			score += 100;
		}
	}

	/// <summary>
	/// Each good choice removes one monster and the final createMonster replaces it. The listed
	/// counts add one extra monster, so at 8 successes there are 5 on screen. Counts 8 and 25 also
	/// unlock a new ground height and draw its floor.
	/// </summary>
	private void addDifficulty()
	{
		switch (numSuccess)
		{
		case 1:
			createMonster();
			break;
		case 3:
			createMonster();
			break;
		case 5:
			createMonster();
			break;
		case 8:
			numGroundUnlocked++;
			createMonster();
			createFloor(Y_GROUND_2 + 30);
			break;
		case 17:
			createMonster();
			break;
		case 25:
			numGroundUnlocked++;
			createMonster();
			// The third floor is mirrored horizontally.
			createFloor(Y_GROUND_3 + 30).renderComponent.animView.scaleX = -1;
			break;
		case 35:
		case 55:
			createMonster();
			break;
		}
		createMonster();
	}

	private GameEffect createFloor(int y)
	{
		GameEffect gameEffect = GameEffect.createLoopFx(CameraFlashContainers.instance.backgroundVisual, AnimationFactory.ID_FX_GROUND_MINIGAME2, (int)CameraFlash.mainCamera.px, y);
		// With looping off, the floor animation does not repeat.
		gameEffect.renderComponent.animView.isLooping = false;
		gameEffect.renderComponent.animView.visual.setChildIndex(gameEffect.renderComponent.animView.anim, indexChildOfNewBackground);
		gameEffect.renderComponent.animView.anim.cacheAsBitmap = true;
		return gameEffect;
	}

	public virtual void triggerBadChoice(HeroMonster monster)
	{
		GameEffectPlayOnce gameEffectPlayOnce = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_EXPLOSIONMINIGAME1, (int)monster.px, (int)monster.py);
		gameEffectPlayOnce.renderComponent.animView.scaleX = 2f;
		gameEffectPlayOnce.renderComponent.animView.scaleY = 2f;
		gameEffectPlayOnce.renderComponent.animView.fps = 30f;
		monster.destroy();
		// Mistakes made before the first success cost no life.
		if (numSuccess >= 1)
		{
			lives--;
			refreshUI();
			ui.viewLifeBar.flashLifeLost();
			EffectShake.addToActor(camera, 10, 10);
		}
		// The monster was already destroyed above; this call also removes it from allMonsters.
		destroyMonster(monster);
		JukeBox.playSound(SfxFactory.ID_SFX_ERROR);
		JukeBox.playSound(SfxFactory.ID_SFX_HIT_KRAKEN);
		JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);
		if (lives <= 0)
		{
			gameOver();
		}
		else
		{
			// A replacement keeps the number of monsters unchanged after a mistake.
			createMonster();
		}
	}

	private void showGameOverUI()
	{
		UIEndMinigame.createFromProgress(MetaGameProgress.instance.metaMinigameGroupProgress.minigame2Progress, score);
	}

	public override void gameOver()
	{
		base.gameOver();
		killAllMonsters();
		CallbackWaitEffect.addWaitCallbackToActor(camera, new Callback(new CallableAction(delegate ()
		{
			this.showGameOverUI();
		}), this, null), 90);
	}

	private void killAllMonsters()
	{
		for (int i = 0; i < allMonsters.length; i++)
		{
			Actor actor = allMonsters[i];
			GameEffectPlayOnce gameEffectPlayOnce = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_EXPLOSIONMINIGAME1, (int)actor.px, (int)actor.py);
			gameEffectPlayOnce.renderComponent.animView.scaleX = 2f;
			gameEffectPlayOnce.renderComponent.animView.scaleY = 2f;
			actor.destroy();
		}
		// A new list replaces the old one after every monster has been destroyed.
		allMonsters = new VectorFlash<HeroMonsterMinigame2>();
	}

	public virtual bool hasBeenReleasedLeft(HeroMonsterMinigame2 m)
	{
		return m.px < camera.boundsFOV.left + 350;
	}

	public virtual bool hasBeenReleasedRight(HeroMonsterMinigame2 m)
	{
		return m.px > camera.boundsFOV.right - 350;
	}

	/// <summary>
	/// Compares by reference and removes every entry that matches.
	/// </summary>
	private void destroyMonster(HeroMonster monster)
	{
		for (int i = 0; i < allMonsters.length; i++)
		{
			Actor actor = allMonsters[i];
			if (actor == monster)
			{
				actor.destroy();
				allMonsters.splice(i, 1);
			}
		}
	}

	public override void destroy()
	{
		base.destroy();
		destroyTuto();
	}

	/// <summary>
	/// Returns the monster nearest to touchPos within 100 units (squared distance under 10000), or
	/// null. It scans from the end and replaces only on a strictly smaller distance, so on a tie
	/// the most recently pushed monster wins.
	/// </summary>
	public virtual HeroMonsterMinigame2 getMonsterGrabbed(Point touchPos)
	{
		float bestDistance = 9999999999.0f;
		HeroMonsterMinigame2 result = null;
		for (int i = allMonsters.length - 1; i >= 0; i--)
		{
			HeroMonsterMinigame2 heroMonsterMinigame = allMonsters[i];
			float squaredDistance = Utils.getSquaredDistance(heroMonsterMinigame.px, heroMonsterMinigame.py, touchPos.x, touchPos.y);
			if (!(squaredDistance >= 10000f) && !(squaredDistance >= bestDistance))
			{
				result = heroMonsterMinigame;
				bestDistance = squaredDistance;
			}
		}
		return result;
	}
}
