/*
 * Game root built on DefaultMainGame that adds a scene manager, a static actor for global logic
 * and the start-up flow. init chooses between debug data and saved progress, may play an intro on
 * first play and opens the title screen. update refreshes input, then runs the UI manager, the
 * jukebox and the scenes.
 */
using System;
using UnityEngine;

[Serializable]
public class MainGame : DefaultMainGame
{
	[NonSerialized]
	public static Actor dummyActor = new Actor();

	[NonSerialized]
	public static MainGame instance = null;

	public GameSceneManager gameSceneManager;

	public MainGame()
	{
		gameSceneManager = new GameSceneManager();
	}

	public override void init()
	{
		// Runs first so the UI containers and UIBase.defaultUIContainer exist before the title
		// screen is built.
		base.init();
		instance = this;
		// Registered with the UI manager so it is part of what DefaultMainGame.update updates each
		// frame.
		UIBase.manager.add(dummyActor);
		LogicBackAndroid.addToActor(dummyActor);
		// Debug mode is always turned off on iOS and Android, whatever VersionInfo held.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			VersionInfo.isDebug = false;
		}
		if (VersionInfo.isDebug)
		{
			MetaGameProgress.instance.DEBUGDummyValues();
			new UITitle();
			// The debug path skips loading saved progress, the quality setting and the intro.
			return;
		}
		MetaGameProgress.instance.loadFromLocal();
		stage.quality = StageQuality.HIGH;
		if (MetaGameProgress.instance.metaTossGame.firstTimePlaying)
		{
			PrefabManager.getInstance().playIntro();
		}
		new UITitle();
	}

	public override void update()
	{
		KeyManager.update();
		base.update();
		gameSceneManager.update();
	}

	public static void onMoreGamesZenmerex()
	{
		Application.OpenURL("market://search?q=pub:ZenmerexGames");
		Debug.Log("Zenmerex More Games");
	}
}
