/*
 * Builds the workshop screen. It loads a WorkshopScene into the scene manager and wires the money
 * display, the options, the contraption view and the buttons. It also moves edge widgets by the
 * resolution offsets. During upgrade mode, update advances the panel timeline frame by frame up to
 * a target frame. removeBackShop raises that target so the panel plays on. destroy tears down the
 * options and the scene and unloads the workshop prefab sets.
 */
using System;
using UnityEngine;

[Serializable]
public class UIWorkshop : UIBase
{
	/// <summary>
	/// In upgrade mode the panel advances up to this frame and then holds. Outside upgrade mode, a
	/// panel at or past this frame keeps playing until it wraps to frame 1.
	/// </summary>
	[NonSerialized]
	public static int PANEL_IDLE_FRAME = 110;

	/// <summary>
	/// Target frame set by removeBackShop, so the panel plays past the idle frame after an upgrade.
	/// </summary>
	[NonSerialized]
	public static int PANEL_AFTER_UPGRADE = 155;

	public UIOptions options;

	public ViewWorkshop viewWorkShop;

	public WorkshopScene workshopScene;

	private bool _upgradeMode;

	/// <summary>
	/// Frame that update advances the panel toward while _upgradeMode is true.
	/// </summary>
	private int _panelFrameToGo;

	/// <summary>
	/// Handle for the skip button's click, kept so the skip can be turned off and on apart from the
	/// other clicks.
	/// </summary>
	private MetaCallbackOnClickUI _metaSkipCall;

	public virtual MovieClip money
	{
		get
		{
			return moneyPanel.getChildByName("money") as MovieClip;
		}
	}

	public virtual MovieClip plusBtn
	{
		get
		{
			return moneyPanel.getChildByName("plusBtn") as MovieClip;
		}
	}

	public virtual MovieClip exitBtn
	{
		get
		{
			return panel.getChildByName("exitBtn") as MovieClip;
		}
	}

	public virtual MovieClip skipBtn
	{
		get
		{
			return panel.getChildByName("skipBtn") as MovieClip;
		}
	}

	public virtual DisplayObject titleMc
	{
		get
		{
			return panel.getChildByName("titleMc");
		}
	}

	public virtual MovieClip moneyPanel
	{
		get
		{
			return panel.getChildByName("moneyPanel") as MovieClip;
		}
	}

	public virtual MovieClip panel
	{
		get
		{
			return visual.getChildByName("panel") as MovieClip;
		}
	}

	public virtual MovieClip moreGamesBtn
	{
		get
		{
			return panel.getChildByName("moreGamesBtn") as MovieClip;
		}
	}

	public UIWorkshop() : base(AnimationFactory.ID_UI_WORKSHOP)
	{
		workshopScene = new WorkshopScene();
		MainGame.instance.gameSceneManager.loadScene(workshopScene);
		_panelFrameToGo = PANEL_IDLE_FRAME;
		new ViewMoney(this, money);
		options = new UIOptions();
		viewWorkShop = new ViewWorkshop(this, visual);
		viewWorkShop.metaWorkshop = MetaGameProgress.instance.metaWorkShop;
		viewWorkShop.indexContraption = viewWorkShop.metaWorkshop.getMetaContraptionIndex();
		viewWorkShop.moveCamInstant();
		plusBtn.visible = VersionInfo.hasMTX;
		// Without MTX the plus button is hidden and the money panel shows frame 2. With MTX it
		// shows frame 1.
		moneyPanel.gotoAndStop((!VersionInfo.hasMTX) ? 2 : 1);
		registerClick(exitBtn, new CallableAction(onExit));
		registerClick(plusBtn, new CallableAction(onPlus));
		registerClick(options.mainBtn, new CallableAction(onOptionsMain));
		registerClick(moreGamesBtn, new CallableAction(MainGame.onMoreGamesZenmerex));
		_metaSkipCall = registerClick(skipBtn, new CallableAction(onSkip));
		skipBtn.visible = false;
		renderComponent.animView.stop();
		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_UI_LOOP, 60);
		_upgradeMode = false;
		PrefabManager.getInstance().PreloadSingle("MS_UpgradeWorkshop");
		panel.gotoAndStop(1);
		exitBtn.resolutionOffsetX = ResolutionManager.GetXOffsetRight();
		exitBtn.resolutionOffsetY = ResolutionManager.GetYOffsetDown();
		moneyPanel.resolutionOffsetX = ResolutionManager.GetXOffsetRight();
		moneyPanel.resolutionOffsetY = ResolutionManager.GetYOffsetUp();
		moreGamesBtn.resolutionOffsetX = ResolutionManager.GetXOffsetRight();
		moreGamesBtn.resolutionOffsetY = ResolutionManager.GetYOffsetUp();
		// The prev and next arrows are pushed toward the left and right screen edges.
		viewWorkShop.prev.x = viewWorkShop.prev.x + ResolutionManager.GetXOffsetLeft();
		viewWorkShop.next.x = viewWorkShop.next.x + ResolutionManager.GetXOffsetRight();
		titleMc.resolutionOffsetX = ResolutionManager.GetXOffsetLeft();
		titleMc.resolutionOffsetY = ResolutionManager.GetYOffsetUp();
		exitBtn.x = exitBtn.x + ResolutionManager.GetXOffsetRight();
		exitBtn.y = exitBtn.y + ResolutionManager.GetYOffsetDown();
		moneyPanel.x = moneyPanel.x + ResolutionManager.GetXOffsetRight();
		moneyPanel.y = moneyPanel.y + ResolutionManager.GetYOffsetUp();
		moreGamesBtn.x = moreGamesBtn.x + ResolutionManager.GetXOffsetRight();
		moreGamesBtn.y = moreGamesBtn.y + ResolutionManager.GetYOffsetUp();
		titleMc.x = titleMc.x + ResolutionManager.GetXOffsetLeft();
		titleMc.y = titleMc.y + ResolutionManager.GetYOffsetUp();
		this.refresh();
	}

	private void onSkip()
	{
		// The skip click is disabled at once, so a second tap does nothing until startUpgradeMode
		// enables it again.
		_metaSkipCall.enable(false);
		viewWorkShop.skipUpgradeAnim();
		workshopScene.destroyBackShopGears();
		panel.gotoAndStop(1);
	}

	/// <summary>
	/// The order matters here. enableAllClicks(!b) also affects the skip button, so the skip click
	/// is turned on again afterwards. Otherwise it would be unusable during the upgrade.
	/// </summary>
	public virtual void startUpgradeMode(bool b)
	{
		_upgradeMode = b;
		options.visual.visible = !b;
		enableAllClicks(!b);
		_metaSkipCall.enable(true);
		skipBtn.visible = b;
		if (b)
		{
			panel.gotoAndStop(1);
			workshopScene.showBackShopGear();
		}
		_panelFrameToGo = PANEL_IDLE_FRAME;
	}

	public virtual void removeBackShop()
	{
		// Raising the target from 110 to 155 lets update carry the panel on through its
		// after-upgrade frames.
		_panelFrameToGo = PANEL_AFTER_UPGRADE;
		workshopScene.removeBackShopGears();
	}

	private void onPlus()
	{
		new UIMXScreen();
		SfxFactory.onClickSound();
	}

	private void onExit()
	{
		UITransitionShort.transitionTo(this, typeof(UICrossroad));
		SfxFactory.onClickSound();
	}

	private void onOptionsMain()
	{
		// The options main button leaves the workshop the same way the exit button does.
		this.onExit();
		SfxFactory.onClickSound();
	}

	/// <summary>
	/// Example: in upgrade mode from frame 1, the panel steps one frame per update until frame 110
	/// and then holds. After removeBackShop it continues to 155. In normal mode a frame below 110
	/// stays put. Any frame reaching totalFrames resets to 1.
	/// </summary>
	public override void update()
	{
		base.update();
		if (_upgradeMode)
		{
			if (panel.currentFrame < _panelFrameToGo)
			{
				panel.nextFrame();
			}
		}
		else if (panel.currentFrame >= PANEL_IDLE_FRAME)
		{
			panel.nextFrame();
		}
		if (panel.currentFrame >= panel.totalFrames)
		{
			panel.gotoAndStop(1);
		}
	}

	public override void destroy()
	{
		base.destroy();
		options.destroy();
		MainGame.instance.gameSceneManager.destroyScene();
		// Unloads the workshop interface, the upgrade prefab and the five contraption sets,
		// including the upgrade set preloaded in the constructor.
		PrefabManager.getInstance().Unload(new string[] { "MS_Interfaces_Workshop", "MS_UpgradeWorkshop", "MS_Contraptions_1", "MS_Contraptions_2", "MS_Contraptions_3", "MS_Contraptions_4", "MS_Contraptions_5" });
	}
}
