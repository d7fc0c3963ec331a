/*
 * Hub screen between runs. The constructor builds the level, money and minigame views, wires each
 * button to a handler and loads a title scene under the UI with its hero removed and its camera
 * stopped. It also shifts clips by the resolution offsets. Most handlers play a click sound and
 * leave through a transition: start loads a toss game scene, and an unlocked minigame loads its
 * own scene. destroy disposes of the options panel and the loaded scene and unloads the screen's
 * prefabs.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UICrossroad : UIBase
{
    public ViewLevelBar levelBar;

    public ViewMoney money;

    public ViewCrossRoadMinigameGroup minigames;

    public UIOptions options;

    public UICrossroad() : base(AnimationFactory.ID_UI_CROSSROAD)
    {
        levelBar = new ViewLevelBar(this, levelMc);
        money = new ViewMoney(this, goldMc);
        minigames = new ViewCrossRoadMinigameGroup(this, visual);
        minigames.metaMinigameGroupProgress = MetaGameProgress.instance.metaMinigameGroupProgress;
        // Without MTX the plus button is hidden and infoMc shows frame 2 instead of 1.
        plusBtn.visible = VersionInfo.hasMTX;
        infoMc.gotoAndStop(!VersionInfo.hasMTX ? 2 : 1);
        base.registerClick(plusBtn, onPlus);
        base.registerClick(workshopBtn, onWorkShop);
        base.registerClick(lairBtn, onLair);
        base.registerClick(startBtn, onStart);
        base.registerClick(moreGamesBtn, MainGame.onMoreGamesZenmerex);
        // Each minigame button's callback carries its own progress record, so the single
        // onMinigame handler serves all five.
        base.registerClickWithCallback(minigames.minigame1View.minigameBtn, new Callback(onMinigame, this, new MetaMinigameProgress[] { minigames.metaMinigameGroupProgress.minigame1Progress }));
        base.registerClickWithCallback(minigames.minigame2View.minigameBtn, new Callback(onMinigame, this, new MetaMinigameProgress[] { minigames.metaMinigameGroupProgress.minigame2Progress }));
        base.registerClickWithCallback(minigames.minigame3View.minigameBtn, new Callback(onMinigame, this, new MetaMinigameProgress[] { minigames.metaMinigameGroupProgress.minigame3Progress }));
        base.registerClickWithCallback(minigames.minigame4View.minigameBtn, new Callback(onMinigame, this, new MetaMinigameProgress[] { minigames.metaMinigameGroupProgress.minigame4Progress }));
        base.registerClickWithCallback(minigames.minigame5View.minigameBtn, new Callback(onMinigame, this, new MetaMinigameProgress[] { minigames.metaMinigameGroupProgress.minigame5Progress }));
        // Starts each notice animation at frame ceil(random × totalFrames); for example, 0.4 of 30
        // frames gives frame 12.
        noticeLairMc.gotoAndPlay((int)Math.ceil(Math.random() * noticeLairMc.totalFrames));
        noticeWorkShopMc.gotoAndPlay((int)Math.ceil(Math.random() * noticeWorkShopMc.totalFrames));
        options = new UIOptions();
        base.registerClick(options.mainBtn, onOptionsMain);
        // Sets the notice clips' visibility before the screen is first shown.
        refresh();
        JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_UI_LOOP, 60);
        // Loads a title scene under the UI, then destroys its hero and zeroes its camera vx.
        var titleScene = new TitleScene();
        MainGame.instance.gameSceneManager.loadScene(titleScene);
        titleScene.hero.destroy();
        titleScene.camera.physicComponent.vx = 0;
        // infoMc, moreGamesBtn and titleMc get half the up offset here, and the other half arrives
        // when the whole visual is shifted at the end, because they are children of visual.
        infoMc.x = infoMc.x + ResolutionManager.GetXOffsetRight();
        infoMc.y = infoMc.y + ResolutionManager.GetYOffsetUp() * 0.5f;
        moreGamesBtn.x = moreGamesBtn.x + ResolutionManager.GetXOffsetRight();
        moreGamesBtn.y = moreGamesBtn.y + ResolutionManager.GetYOffsetUp() * 0.5f;
        titleMc.x = titleMc.x + ResolutionManager.GetXOffsetLeft();
        titleMc.y = titleMc.y + ResolutionManager.GetYOffsetUp() * 0.5f;
        startBtn.y = startBtn.y + ResolutionManager.GetYOffsetDown();
        lairBack.y = lairBack.y + ResolutionManager.GetYOffsetDown();
        lairBtn.y = lairBtn.y + ResolutionManager.GetYOffsetDown();
        kickMonsterMC.y = kickMonsterMC.y + ResolutionManager.GetYOffsetDown();
        visual.y = visual.y + ResolutionManager.GetYOffsetUp() * 0.5f;
    }

    private void onStart()
    {
      UITransition.transitionToCallback(this, new Callback(onTransitionToTossGame, this, null));
      SfxFactory.onClickSound();
    }

    private void onTransitionToTossGame()
    {
      MainGame.instance.gameSceneManager.loadScene(new TossGameScene());
    }

    private void onOptionsMain()
    {
      UITransitionShort.transitionTo(this, typeof(UITitle));
      SfxFactory.onClickSound();
    }

    /// <summary>
    /// A locked minigame ignores the click and plays no sound.
    /// </summary>
    private void onMinigame(MetaMinigameProgress metaMinigame)
    {
      if (metaMinigame.isLocked) return;
      // After the transition, the minigame's own scene is loaded directly.
      UITransition.transitionToCallback(this, new Callback(onTransitionToMinigameDirect, this, new MetaMinigameProgress[] { metaMinigame }));
      SfxFactory.onClickSound();
    }

    private void onTransitionToMinigameLobby(MetaMinigameProgress metaMinigame)
    {
      new UIMiniLobby(metaMinigame);
    }

    private void onTransitionToMinigameDirect(MetaMinigameProgress metaMinigame)
    {
      MainGame.instance.gameSceneManager.loadScene(metaMinigame.modelMinigame.createScene());
    }

    private void onLair()
    {
      UITransitionShort.transitionTo(this, typeof(UILair));
      SfxFactory.onClickSound();
    }

    private void onWorkShop()
    {
      UITransitionShort.transitionTo(this, typeof(UIWorkshop));
      SfxFactory.onClickSound();
    }

    /// <summary>
    /// After the base teardown, disposes of the options panel and the loaded scene, then unloads
    /// the four named prefab groups.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        options.destroy();
        MainGame.instance.gameSceneManager.destroyScene();
        PrefabManager.getInstance().Unload(new string[]{
          "MS_Interfaces_Workshop", "MS_Interfaces_CrossRoad", "MS_UpgradeWorkshop", "MS_Interfaces_Lair"
        });
        Debug.Log("UICrossroad.destroy");
    }

    private void onPlus()
    {
        new UIMXScreen();
        SfxFactory.onClickSound();
    }

    /// <summary>
    /// Each notice shows only when the workshop has something to buy or the hero has a skill to
    /// buy.
    /// </summary>
    public override void refresh()
    {
        base.refresh();
        noticeWorkShopMc.visible = MetaGameProgress.instance.metaWorkShop.hasStuffYouCanBuy;
        noticeLairMc.visible = MetaGameProgress.instance.metaHero.metaHeroSkills.hasSkillYouCanBuy;
    }

    /// <summary>
    /// Each of these properties looks up its child by name on every access; levelMc, goldMc and
    /// plusBtn sit inside infoMc, and each notice clip sits inside its button.
    /// </summary>
    public virtual MovieClip infoMc
    {
        get
        {
            return visual.getChildByName("infoMc") as MovieClip;
        }
    }

    public virtual MovieClip levelMc
    {
        get
        {
            return infoMc.getChildByName("levelMc") as MovieClip;
        }
    }

    public virtual MovieClip goldMc
    {
        get
        {
            return infoMc.getChildByName("goldMc") as MovieClip;
        }
    }

    public virtual MovieClip plusBtn
    {
        get
        {
            return infoMc.getChildByName("plusBtn") as MovieClip;
        }
    }

    public virtual MovieClip startBtn
    {
        get
        {
            return visual.getChildByName("startBtn") as MovieClip;
        }
    }

    public virtual MovieClip workshopBtn
    {
        get
        {
            return visual.getChildByName("workshopBtn") as MovieClip;
        }
    }

    public virtual MovieClip lairBtn
    {
        get
        {
            return visual.getChildByName("lairBtn") as MovieClip;
        }
    }

    public virtual DisplayObject lairBack
    {
        get
        {
            return visual.getChildByName("lairBack");
        }
    }

    public virtual DisplayObject kickMonsterMC
    {
        get
        {
            return visual.getChildByName("kickMonsterMC");
        }
    }

    public virtual MovieClip moreGamesBtn
    {
        get
        {
            return visual.getChildByName("moreGamesBtn") as MovieClip;
        }
    }

    public virtual DisplayObject titleMc
    {
        get
        {
            return visual.getChildByName("titleMc");
        }
    }

    public virtual MovieClip noticeWorkShopMc
    {
        get
        {
            return workshopBtn.getChildByName("noticeMc") as MovieClip;
        }
    }

    public virtual MovieClip noticeLairMc
    {
        get
        {
            return lairBtn.getChildByName("noticeMc") as MovieClip;
        }
    }
}
