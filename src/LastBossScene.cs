/*
 * Sets up the final boss stage on top of the base scene. It reuses the previous toss scene's
 * result, or makes a fresh one. It places the hero, sets the stage background, and sets the camera
 * position and bounds. It adds a camera follow and opposing rotation wobbles on the camera and the
 * rear parallax layer. The boss itself is created only by a delayed callback, so isBossAttacking
 * reports false until then. The last steps unload and preload prefab groups for this stage.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class LastBossScene : GameScene
{
    public LastBossScene()
    {
    }
    
    public override void start()
    {
        base.start();
        // Without a preceding toss scene, the end screen in gameOver receives an empty result
        // object instead of the carried-over one.
        if (TossGameScene.instanceToss == null)
        {
            metaResult = new MetaTossGameResult();
        }
        else
        {
            metaResult = TossGameScene.instanceToss.metaResult;
        }
        instanceLast = this;
        hero = new HeroMonsterLastBoss();
        hero.px = 100;
        hero.py = 100;
        fxBackground = new FxBackground();
        fxBackground.setStage(ModelStageEnum.STAGE_LAST_BOSS);
        // The front parallax layer drifts left at a constant -8 through its physics velocity.
        fxBackground.parallax1Component.actor.physicComponent.vx = -8;
        // The camera starts with its view centred horizontally on x = half the field-of-view
        // width. It sits vertically at half the view height plus the resolution's downward offset.
        CameraFlash.mainCamera.px = CameraFlash.mainCamera.boundsFOV.width * 0.5f;
        CameraFlash.mainCamera.py = CameraFlash.mainCamera.boundsFOV.height * 0.5f + ResolutionManager.GetYOffsetDown();
        // The top of the allowed area is y = -3520, and its height grows with the same resolution
        // offset used above.
        CameraFlash.mainCamera.boundsMax.y = -2800 - 720;
        CameraFlash.mainCamera.boundsMax.height = 4050 + ResolutionManager.GetYOffsetDown();
        cameraFollow = FollowActorComponent.addToActor(camera, camera);
        effectRotate = EffectRotate.addToActor(camera);
        effectRotate.xDistance = 0;
        effectRotate.yDistance = 30;
        effectRotate.speedRotY = 2;
        EffectRotate parallaxRotate = EffectRotate.addToActor(fxBackground.parallax2Component.actor);
        parallaxRotate.xDistance = 0;
        parallaxRotate.yDistance = 20;
        // A negative speed makes the parallax sway against the camera's own rotation.
        parallaxRotate.speedRotY = -2;
        EffectFlashColor effectFlashColor = EffectFlashColor.create(0xFFFFFF, 120);
        effectFlashColor.start();
        // startBoss runs after a wait of 180 on the main camera, and lastBoss stays null until it
        // does.
        CallbackWaitEffect.addWaitCallFctToActor(CameraFlash.mainCamera, startBoss, 180);
        JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_INGAME_BOSS_INTRO, 120);
        PrefabManager.getInstance().Unload(new string[]
        {
            "MS_Contraptions_3",
            "MS_Contraptions_4",
            "MS_Enemies",
            "MS_Interfaces_BigMedalAnim",
            "MS_Interfaces_Ingame",
            "MS_Interfaces_LevelUpAnim",
            "MS_Interfaces_Minigames",
            "MS_Interfaces_CrossRoad",
            "MS_Levels_1",
            "MS_Levels_2",
            "MS_Levels_3"
        });
        PrefabManager.getInstance().Preload(new string[]
        {
            "MS_Contraptions_1",
            "MS_Contraptions_2"
        });
    }
    
    public virtual void gameOver()
    {
        new UIEndGame(metaResult);
    }
    
    public virtual bool isBossAttacking()
    {
        // Returns false while lastBoss is still null, which is before the delayed startBoss
        // callback has fired.
        return lastBoss != null ? lastBoss.lastBossBehavior.isAttacking : false;
    }
    
    private void  startBoss()
    {
        lastBoss = new LastBoss();
    }
    
    public virtual void speedUp()
    {
    }
    
    public virtual void speedDown()
    {
    }
    
    public override void  update()
    {
        base.update();
    }
    
    public FxBackground fxBackground;
    
    public HeroMonsterLastBoss hero;
    
    public LastBoss lastBoss;
    
    public GameEffect waves;
    
    public EffectRotate effectRotate;
    
    public MetaTossGameResult metaResult;
    
    public FollowActorComponent cameraFollow;
    
    [NonSerialized]
    public static LastBossScene instanceLast;
}
