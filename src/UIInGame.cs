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
		this.viewMoney = new ViewScore(this, (TextField)(this.moneyTxt));
		this.viewMoney.score = (float)(MetaGameProgress.instance.metaWorkShop.gold.value);
		this.viewMoney.scoreToShow = this.viewMoney.score;
		if (VersionInfo.isMobile)
		{
			this.moneyTxt.y = this.moneyTxt.y - 2;
		}

		this.viewPowerSmash = new ViewPowerSmashGroup(this, this.visual);
		this.viewDistance = new ViewDistance(this, (MovieClip)(this.distance));
		this.viewDistance.initWithStage(MetaGameProgress.instance.metaTossGame.metaStage1);
		this.viewPowerSmash.nbPowerSmashMax = (int)(MetaGameProgress.instance.metaWorkShop.metaContraptionUsed.metaStatsSmash.getCrntPts());
		this.viewPowerSmash.nbPowerShotLeft = this.viewPowerSmash.nbPowerSmashMax;
		this.viewPowerSmash.refresh();
		this.viewPowerSmash.doIntro();
		this.uiPause = new UIPause();
		this.uiPause.callbackOnResume = new Callback(this.onResume);
		this.uiPause.callbackOnPause = new Callback(this.onPause);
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
		Callback Temp_1 = new Callback(this.onYesQuit);
		UIPopUp Temp_3 = UIPopUp.createYesNo("Quit To Main Menu?", Temp_1, null);
		Temp_3.isYesWhenBackAndroid = true;
	}
	private void onYesQuit()
	{
		Callback Temp_1 = new Callback(this.onTransitionToCrossRoad);
		UITransitionShort.transitionToCallback(null, Temp_1);
	}
	private void onTransitionToCrossRoad()
	{
		UITransition.unloadGameAssets();
		MainGame.instance.gameSceneManager.destroyScene();
		UICrossroad Temp_1 = new UICrossroad();
	}
	private void onPause()
	{
		bool Temp_1 = true;
		((GameScene)this.tossGameScene).pause((bool)Temp_1);
	}
	private void onResume()
	{
		Actor Temp_1 = MainGame.dummyActor;
		Callback Temp_2 = new Callback(() => ((GameScene)this.tossGameScene).pause(false));
		CallbackWaitEffect.addWaitCallbackToActor(Temp_1, Temp_2, 15);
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
		MetaTossProgress Temp_2 = MetaGameProgress.instance.metaTossGame;
		this.viewDistance.setStage(this.tossGameScene.stageChangeLogic.metaStage);
		viewDistance.arrowDistanceInWorld = Temp_2.bestDistance;
		viewDistance.monsterDistanceInWorld = tossGameScene.getDistance();
		viewDistance.refresh();
	}
	public virtual void showGoldBonus(int amount)
	{
		UIEffect Temp_1 = UIEffect.createStaticUiFx(AnimationFactory.ID_FX_BONUS_CHEST, (int)(ResolutionManager.getGameWidth() * 0.5f + ResolutionManager.GetXOffsetLeft()), 150);
		MovieClip Temp_2 = (MovieClip)(Temp_1.renderComponent.animView.anim.getChildByName("bubble"));
		int Temp_3 = amount;
		if (Temp_3 == ModelStageChestEnum.CHEST_0.gold)
		{
			Temp_2.gotoAndStop(1);
		}
		else
		{
			if (Temp_3 == ModelStageChestEnum.CHEST_1.gold)
			{
				Temp_2.gotoAndStop(2);
			}
			else
			{
				if (Temp_3 == ModelStageChestEnum.CHEST_2.gold)
				{
					Temp_2.gotoAndStop(3);
				}
				else
				{
					if (Temp_3 == ModelStageChestEnum.CHEST_3.gold)
					{
						Temp_2.gotoAndStop(4);
					}
					else
					{
						if (Temp_3 == ModelStageChestEnum.CHEST_4.gold)
						{
							Temp_2.gotoAndStop(5);
						}
						else
						{
							if (Temp_3 == ModelStageChestEnum.CHEST_5.gold)
							{
								Temp_2.gotoAndStop(6);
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
		base.destroy();
		this.uiPause.destroy();
	}
}
