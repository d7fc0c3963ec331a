/*
 * Heads-up display for the toss game. It shows gold, remaining power smashes and a distance bar,
 * and owns a separate pause screen. The constructor seeds each view from MetaGameProgress and then
 * shifts elements by the resolution offsets. Each update pushes the scene's current stage, the
 * stored best distance and the live distance into the distance view. The pause screen's callbacks
 * pause the scene immediately and unpause it only after a wait of 15. Its home button asks for
 * confirmation, then runs a short transition that unloads game assets, destroys the scene and
 * opens the crossroads screen.
 */
using System;

[System.Serializable]
public class UIInGame : UIBase
{
	public ViewScore viewMoney;
	public ViewPowerSmashGroup viewPowerSmash;
	public ViewDistance viewDistance;
	public UIPause uiPause;
	public TossGameScene tossGameScene;
	public UIInGame(TossGameScene pTossGameScene) : base(AnimationFactory.ID_UI_INGAME)
	{
		this.viewMoney = new ViewScore(this, this.moneyTxt);
		// The score and the shown score both start at the stored gold, so the two values match
		// when the HUD opens.
		this.viewMoney.score = MetaGameProgress.instance.metaWorkShop.gold.value;
		this.viewMoney.scoreToShow = this.viewMoney.score;
		if (VersionInfo.isMobile)
		{
			this.moneyTxt.y = this.moneyTxt.y - 2;
		}

		this.viewPowerSmash = new ViewPowerSmashGroup(this, this.visual);
		this.viewDistance = new ViewDistance(this, this.distance);
		this.viewDistance.initWithStage(MetaGameProgress.instance.metaTossGame.metaStage1);
		// The maximum comes from the current points of the used contraption's smash stat. The
		// counter starts full and is drawn before its intro plays.
		this.viewPowerSmash.nbPowerSmashMax = MetaGameProgress.instance.metaWorkShop.metaContraptionUsed.metaStatsSmash.getCrntPts();
		this.viewPowerSmash.nbPowerShotLeft = this.viewPowerSmash.nbPowerSmashMax;
		this.viewPowerSmash.refresh();
		this.viewPowerSmash.doIntro();
		this.uiPause = new UIPause();
		this.uiPause.callbackOnResume = new Callback(this.onResume);
		this.uiPause.callbackOnPause = new Callback(this.onPause);
		// The pause screen's home button is routed to this class, which owns the quit flow and the
		// scene reference.
		this.uiPause.registerClick(this.uiPause.homeBtn, this.onHome);
		this.tossGameScene = pTossGameScene;
		this.dashTuto.visible = false;
		this.dashTuto.stop();
		this.dashTuto.resolutionOffsetX = ResolutionManager.GetXOffsetLeft();
		this.viewDistance.distanceTxt.text = "0";
		this.viewDistance.scoreBackMc.x = this.viewDistance.scoreBackMc.x + ResolutionManager.GetXOffsetRight();
		this.viewDistance.distanceTxt.x = this.viewDistance.distanceTxt.x + ResolutionManager.GetXOffsetRight();
		this.viewDistance.distanceTxt.myDropShadow.x = this.viewDistance.distanceTxt.myDropShadow.x + ResolutionManager.GetXOffsetRight();
		this.viewDistance.visual.y = this.viewDistance.visual.y + ResolutionManager.GetYOffsetDown();
		this.money.x = this.money.x + ResolutionManager.GetXOffsetRight();
		this.money.y = this.money.y + ResolutionManager.GetYOffsetUp();
		this.refresh();
	}
	private void onHome()
	{
		UIPopUp popUp = UIPopUp.createYesNo("Quit To Main Menu?", new Callback(this.onYesQuit), null);
		popUp.isYesWhenBackAndroid = true;
	}
	private void onYesQuit()
	{
		UITransitionShort.transitionToCallback(null, new Callback(this.onTransitionToCrossRoad));
	}
	private void onTransitionToCrossRoad()
	{
		// Assets are unloaded and the scene is destroyed before the crossroads screen is built.
		UITransition.unloadGameAssets();
		MainGame.instance.gameSceneManager.destroyScene();
		new UICrossroad();
	}
	private void onPause()
	{
		this.tossGameScene.pause(true);
	}
	private void onResume()
	{
		// Unpausing is deferred through a wait effect on the shared dummy actor. Gameplay
		// therefore restarts 15 ticks after the pause screen reports resume, not at once.
		CallbackWaitEffect.addWaitCallbackToActor(MainGame.dummyActor, new Callback(() => this.tossGameScene.pause(false)), 15);
	}
	public virtual MovieClip tuto { get { return (MovieClip)(visual.getChildByName("tuto")); } }
	public virtual MovieClip dashTuto { get { return (MovieClip)(visual.getChildByName("dashTuto")); } }
	public virtual MovieClip panel { get { return (MovieClip)(visual.getChildByName("panel")); } }
	public virtual MovieClip money { get { return (MovieClip)(visual.getChildByName("money")); } }
	public virtual TextField moneyTxt { get { return (TextField)(money.getChildByName("moneyTxt")); } }
	public virtual MovieClip distance { get { return (MovieClip)(visual.getChildByName("distance")); } }
	public override void update()
	{
		base.update();
		// The stage can change during a run, so it is reread every update along with both
		// distances.
		this.viewDistance.setStage(this.tossGameScene.stageChangeLogic.metaStage);
		viewDistance.arrowDistanceInWorld = MetaGameProgress.instance.metaTossGame.bestDistance;
		viewDistance.monsterDistanceInWorld = tossGameScene.getDistance();
		viewDistance.refresh();
	}
	public virtual void showGoldBonus(int amount)
	{
		// The effect is placed at the horizontal centre of the game area, 150 units down.
		UIEffect bonusFx = UIEffect.createStaticUiFx(AnimationFactory.ID_FX_BONUS_CHEST, (int)(ResolutionManager.getGameWidth() * 0.5f + ResolutionManager.GetXOffsetLeft()), 150);
		MovieClip bubble = (MovieClip)(bonusFx.renderComponent.animView.anim.getChildByName("bubble"));
		// The bubble frame is picked by matching the amount against the gold of CHEST_0 to CHEST_5
		// in order. For example, an amount equal to CHEST_2.gold gives frame 3. If nothing
		// matches, the frame is left as the effect created it.
		if (amount == ModelStageChestEnum.CHEST_0.gold)
		{
			bubble.gotoAndStop(1);
		}
		else
		{
			if (amount == ModelStageChestEnum.CHEST_1.gold)
			{
				bubble.gotoAndStop(2);
			}
			else
			{
				if (amount == ModelStageChestEnum.CHEST_2.gold)
				{
					bubble.gotoAndStop(3);
				}
				else
				{
					if (amount == ModelStageChestEnum.CHEST_3.gold)
					{
						bubble.gotoAndStop(4);
					}
					else
					{
						if (amount == ModelStageChestEnum.CHEST_4.gold)
						{
							bubble.gotoAndStop(5);
						}
						else
						{
							if (amount == ModelStageChestEnum.CHEST_5.gold)
							{
								bubble.gotoAndStop(6);
							}

						}

					}

				}

			}

		}

	}
	public override void refresh()
	{
		base.refresh();
	}
	public override void destroy()
	{
		// The pause screen is its own UI object, so it is destroyed along with the HUD.
		base.destroy();
		this.uiPause.destroy();
	}
}
