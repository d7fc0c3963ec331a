/*
 * Base scene for minigames. It holds score, lives, the minigame UI and the pause menu, and wires
 * pause, resume and quit-to-menu. Subclasses call refreshUI after changing score or lives, and
 * gameOver sets isGameOver, which they check to stop spawning.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class MiniGameScene : GameScene
{
	public UIPause uiPause;
	public UIMinigame ui;
	public int score;
	public int lives;
	public bool isGameOver;

	public MiniGameScene() : base()
	{
		score = 0;
		// Default of 3 lives, which a subclass may override in start.
		lives = 3;
		ui = new UIMinigame();
		uiPause = new UIPause();
		uiPause.callbackOnResume = new Callback(onResume, this);
		uiPause.callbackOnPause = new Callback(onPause, this);
		uiPause.registerClick(uiPause.homeBtn, this.onHome);
		this.isGameOver = false;

		PrefabManager.getInstance().Preload((new [] { "MS_IngameAllVisuals" }));
		this.refreshUI();
	}

	public override void start()
	{
		base.start();
		FlashLogicAutoQuality.addToActor(this.camera);
		LogicLostFocus.addToActor(this.camera);
	}

	private void onHome()
	{
		UIPopUp popQuit = UIPopUp.createYesNo("Quit To Main Menu?", new Callback(onYesQuit, this), null);
		popQuit.isYesWhenBackAndroid = true;
	}

	private void onYesQuit()
	{
		UITransitionShort.transitionToCallback(null, new Callback(onTransitionToCrossRoad, this));
	}

	private void onTransitionToCrossRoad()
	{
		
		// Game assets are unloaded and the scene destroyed before the crossroad menu is built.
		UITransition.unloadGameAssets();

		MainGame.instance.gameSceneManager.destroyScene();
		new UICrossroad();
	}

	private void onPause()
	{
		this.pause(true);
	}

	private void onResume()
	{
		// Resume waits 30 on a global dummy actor before calling pause(false), so play restarts
		// after a short delay.
		CallbackWaitEffect.addWaitCallbackToActor(MainGame.dummyActor, new Callback(this.pause, this, new [] { false }), 30);
	}

	public virtual void refreshUI()
	{
		ui.viewScore.score = this.score;
		ui.viewLifeBar.lives = this.lives;
		ui.refresh();
	}

	public override void destroy()
	{
		base.destroy();
		ui.destroy();
		uiPause.destroy();

		// Restores the default cursor, undoing setCursorForMinigame.
		LogicCustomCursor.setCursorDefault();
	}

	public virtual void gameOver()
	{
		// Disabling pause clicks keeps the pause menu from opening once the game has ended.
		uiPause.enableAllClicks(false);
		this.isGameOver = true;
	}
}
