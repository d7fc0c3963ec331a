/*
 * Drives stage progression in the toss game from the camera and hero positions: each update
 * advances the background stage, spawns flying chests and eases the sky color, then records the
 * hero's x in _oldPx. Crossing the next stage's distance either switches stage directly or, on a
 * first visit, plays a slowed transition animation. That animation's end callback, onEndFx, calls
 * changeStage and restores the speed, music, dash and enemy spawning it had changed. In stage 3,
 * passing the last-boss distance before the boss fight is complete starts a fade whose callback
 * replaces the scene with the boss scene. start must run before update, since it sets hero,
 * camera, metaStage and nextChest.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class StageChangeLogic : ActorComponent
{
    /// <summary>
    /// Hero x from the previous update, truncated to int; justPassedStageFrontier compares it with
    /// the current x.
    /// </summary>
    private int _oldPx;

    private HeroMonsterToss hero;

    private CameraFlash camera;

    /// <summary>
    /// Progress record of the stage now shown; its modelStage id chooses the branch in
    /// updateBackground, heroNeedToBeUp, heroNeedToBeDown and updateBackgroundColor.
    /// </summary>
    public MetaTossStageProgress metaStage;

    /// <summary>
    /// Next chest to spawn, found by firstChestToGet from a distance; updateChest replaces it after
    /// each spawn, and changeStage replaces it after each stage switch.
    /// </summary>
    private MetaTossStageChestProgress nextChest;

    /// <summary>
    /// Transition animation for a pending first-visit stage change; non-null means
    /// checkToChangeBackgroundWithAnim has already built it, and onEndFx sets it back to null.
    /// </summary>
    private GameEffect backGroundChangeFx;

    private UICinematicBar cinematic;

    /// <summary>
    /// Becomes non-null once the last-boss fade starts, which keeps updateBackground from creating
    /// a second fade.
    /// </summary>
    private EffectFlashColorFadeIn fadeToLastBoss;

    public StageChangeLogic()
    {
    }

    public override void start()
    {
        base.start();
        hero = TossGameScene.instanceToss.hero;
        camera = TossGameScene.instanceToss.camera;
        // Every run begins on stage 1, looking for chests from distance 0.
        metaStage = MetaGameProgress.instance.metaTossGame.getMetaStageFromModel(ModelStageEnum.STAGE_1);
        nextChest = metaStage.firstChestToGet(0);
        fadeToLastBoss = null;
    }

    private void checkNextChest()
    {
        // Searches from the hero's current x instead of from 0.
        nextChest = metaStage.firstChestToGet((int)hero.px);
    }

    public override void update()
    {
        base.update();
        updateBackground();
        updateChest();
        updateBackgroundColor();
        // Stored after all the checks, so during the next frame it still holds this frame's x.
        _oldPx = (int)hero.px;
    }

    /// <summary>
    /// One branch runs per frame, chosen by the current stage id, and each compares camera x with
    /// the next stage's distance. For stages 1 and 2 nothing happens until the camera follows the
    /// hero. A next stage that was already visited is entered only while hero py is less than -200;
    /// an unvisited one goes through the animated transition instead.
    /// </summary>
    public virtual void updateBackground()
    {
        var stageId = metaStage.modelStage.id;
        if (stageId == ModelStageEnum.STAGE_3.id)
        {
            if (!MetaGameProgress.instance.metaTossGame.hasCompleteBossFight)
            {
                // The null check makes this fire once; it also sets both rebound forces to 1 and
                // records the last-boss distance as the new score.
                if (camera.px > ModelStageEnum.STAGE_LAST_BOSS.distance && fadeToLastBoss == null)
                {
                    fadeToLastBoss = EffectFlashColorFadeIn.create(16777215, 120, new Callback(switchToLastBossFight, this, null));
                    hero.physicRebound.reboundForceX = 1;
                    hero.physicRebound.reboundForceY = 1;
                    MetaGameProgress.instance.metaTossGame.setNewScore(ModelStageEnum.STAGE_LAST_BOSS.distance);
                }
            }
        }
        else if (stageId == ModelStageEnum.STAGE_2.id)
        {
            if (camera.px > ModelStageEnum.STAGE_3.distance)
            {
                if (TossGameScene.instanceToss.cameraLogic.isFollowingHero())
                {
                    if (MetaGameProgress.instance.metaTossGame.metaStage3.hasVisited)
                    {
                        if (hero.py < -200)
                        { changeStage(ModelStageEnum.STAGE_3); }
                    }
                    else
                    { checkToChangeBackgroundWithAnim(ModelStageEnum.STAGE_3); }
                }
            }
        }
        else if (stageId == ModelStageEnum.STAGE_1.id)
        {
            if (camera.px > ModelStageEnum.STAGE_2.distance)
            {
                if (TossGameScene.instanceToss.cameraLogic.isFollowingHero())
                {
                    if (MetaGameProgress.instance.metaTossGame.metaStage2.hasVisited)
                    {
                        if (hero.py < -200)
                        { changeStage(ModelStageEnum.STAGE_2); }
                    }
                    else
                    { checkToChangeBackgroundWithAnim(ModelStageEnum.STAGE_2); }
                }
            }
        }
    }

    /// <summary>
    /// Called every frame while the camera is past an unvisited stage's distance. The effect is
    /// built and paused only on the first call. Every call re-pins the effect to the camera's left
    /// edge and keeps enemy spawning off. Playback starts only once canSpawnBoatChange accepts the
    /// hero's state.
    /// </summary>
    private void checkToChangeBackgroundWithAnim(ModelStage modelStage)
    {
        if (backGroundChangeFx == null)
        {
            backGroundChangeFx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_BOAT_BACKGROUNDCHANGE, (int)(CameraFlash.mainCamera.px - 360 + 40), PhysicReboundOnY.GROUND_Y + 80);
            backGroundChangeFx.renderComponent.animView.stop();
            // The target stage rides in the callback's arguments, so the stage switch waits until
            // the animation ends.
            backGroundChangeFx.renderComponent.animView.addEndCallback(new Callback(onEndFx, this, new ModelStage[] { modelStage }));
            backGroundChangeFx.renderComponent.animView.registerSound(15, SfxFactory.ID_SFX_BOSS1_SPECIAL);
            backGroundChangeFx.renderComponent.animView.registerSound(65, SfxFactory.ID_SFX_VOICE_ACTING_END_8_JUSTLIKEINTHEBIBLE);
            backGroundChangeFx.renderComponent.animView.registerSound(110, SfxFactory.ID_SFX_VOICE_ACTING_END_9_LOL);
            backGroundChangeFx.renderComponent.animView.registerSound(140, SfxFactory.ID_SFX_PICKUP_BREAK);
            backGroundChangeFx.renderComponent.animView.registerSound(150, SfxFactory.ID_SFX_TRANSITION_WOOSH_02);
            backGroundChangeFx.renderComponent.animView.fps = 36;
            fixTextFieldForUnity(backGroundChangeFx.renderComponent.animView);
            // The power shot stays off until onEndFx turns it back on.
            hero.powerShotComponent.enabled = false;
        }
        backGroundChangeFx.px = CameraFlash.mainCamera.boundsFOV.left;
        TossGameScene.instanceToss.enemyCreatorLogic.enabled = false;
        if (canSpawnBoatChange(hero))
        { spawnBoatChange(); }
    }

    /// <summary>
    /// Needs a fixed display tree: child 0, then its child 0, holding a TextField named AUTO_0,
    /// which is shifted 6 to the right.
    /// </summary>
    private void fixTextFieldForUnity(FlashAnimationView flashAnim)
    {
        var mc = (MovieClip)flashAnim.anim.getChildAt(0);
        var mc2 = (MovieClip)mc.getChildAt(0);
        var autoText1 = mc2.getChildByName("AUTO_0") as TextField;
        var autoText2 = mc2.getChildByName("AUTO_1") as TextField;
        autoText1.x = autoText1.x + 6;
    }

    /// <summary>
    /// A speed of exactly 0.01 marks a transition already under way, so the per-frame calls after
    /// the first return at once.
    /// </summary>
    private void spawnBoatChange()
    {
        if (GameSpeed.speed == 0.01f)
        { return; }
        GameSpeed.speed = 0.01f;
        JukeBox.currentMusicComponent.fadeTo(0.5f, 60);
        backGroundChangeFx.renderComponent.animView.play();
        // The bar is kept in a field so onEndFx can close it.
        cinematic = new UICinematicBar();
        TossGameScene.instanceToss.cameraLogic.shakeEffect.enabled = false;
        hero.dashComponent.canDash = false;
        hero.dashComponent.relatedToGameSpeed = false;
        destroyAllGroundObject();
        TossGameScene.instanceToss.ui.viewPowerSmash.setVisible(false);
    }

    /// <summary>
    /// Runs when the transition animation ends. It disposes of the effect and the bar, flashes the
    /// screen and calls changeStage with the stage held by the callback. It then restores speed,
    /// music, shake, dash, power shot, the power smash view and enemy spawning.
    /// </summary>
    private void onEndFx(ModelStage stage)
    {
        backGroundChangeFx.destroy();
        backGroundChangeFx = null;
        cinematic.close();
        cinematic = null;
        var efx = EffectFlashColor.create(16777215, 60);
        efx.start();
        changeStage(stage);
        GameSpeed.speed = 1;
        JukeBox.currentMusicComponent.fadeTo(1, 60);
        TossGameScene.instanceToss.cameraLogic.shakeEffect.enabled = true;
        hero.dashComponent.canDash = true;
        hero.dashComponent.relatedToGameSpeed = true;
        hero.powerShotComponent.enabled = true;
        JukeBox.playSound(SfxFactory.ID_SFX_BIG_EXPLOSION);
        JukeBox.playSound(SfxFactory.ID_SFX_CANON_3_FIRE);
        // A negative vy gains another -20; a zero or positive vy is negated and then lowered by
        // 10. For example, vy 15 becomes -25 and vy -5 becomes -25.
        if (hero.physicComponent.vy < 0)
        {
            hero.physicComponent.vy = hero.physicComponent.vy - 20;
        }
        else
        {
            hero.physicComponent.vy = hero.physicComponent.vy * -1;
            hero.physicComponent.vy = hero.physicComponent.vy - 10;
        }
        hero.py = -250;
        // Schedules 20 explosions on the hero with delays 0, 4, 8 … 76.
        for (int i = 0; i < 20; i++)
        { CallbackWaitEffect.addWaitCallFctToActor(hero, createExplosion, i * 4); }
        TossGameScene.instanceToss.enemyCreatorLogic.hasSeenChestOrNewBackground = true;
        TossGameScene.instanceToss.enemyCreatorLogic.enabled = true;
        // Spawning restarts with hasSeenChestOrNewBackground set and the creator's distance reset.
        TossGameScene.instanceToss.enemyCreatorLogic.resetDistance();
        TossGameScene.instanceToss.ui.viewPowerSmash.setVisible(true);
    }

    /// <summary>
    /// Each impact effect is offset by up to 100 in each direction, with the hero's vx subtracted
    /// on x. For example, random 0.75 and vx 30 give 150 - 100 - 30 = 20. The effect removes itself
    /// from the hero when its animation ends.
    /// </summary>
    private void createExplosion()
    {
        var fx = RenderComponent.addToActor(hero, hero.renderComponent.animView.visual, AnimationFactory.ID_FX_WEAPON_IMPACT_EXPLOSION);
        fx.xVisualOffset = Math.random() * 200 - 100 - hero.physicComponent.vx;
        fx.yVisualOffset = Math.random() * 200 - 100;
        fx.animView.addEndCallback(new Callback(fx.destroyAndRemoveFromActor, fx, null));
        JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);
        EffectShake.addToActor(hero, 30, 30);
    }

    /// <summary>
    /// Spawns at most one chest per frame, and only when the next chest is not yet collected, the
    /// hero is past its distance and FlyingChest allows it. The chest is flagged gotChest before
    /// the next one is looked up.
    /// </summary>
    public virtual void updateChest()
    {
        if (!nextChest.gotChest && isFurtherThanChest() && FlyingChest.canSpawnChest(hero))
        {
            new FlyingChest(nextChest);
            nextChest.gotChest = true;
            checkNextChest();
        }
    }

    public virtual bool isFurtherThanChest()
    {
        return hero.px > nextChest.modelChest.distance;
    }

    /// <summary>
    /// True when the camera is past the next stage's distance and that stage was visited, which is
    /// the case where updateBackground waits for py below -200. Stage 3, or any other stage, gives
    /// false.
    /// </summary>
    public virtual bool heroNeedToBeUp()
    {
        var stageId = metaStage.modelStage.id;
        if (stageId == ModelStageEnum.STAGE_2.id)
        {
            if (camera.px > ModelStageEnum.STAGE_3.distance)
            {
                return MetaGameProgress.instance.metaTossGame.metaStage3.hasVisited;
            }
        }
        else if (stageId == ModelStageEnum.STAGE_1.id)
        {
            if (camera.px > ModelStageEnum.STAGE_2.distance)
            {
                return MetaGameProgress.instance.metaTossGame.metaStage2.hasVisited;
            }
        }
        return false;
    }

    /// <summary>
    /// True past a stage distance whose stage is unvisited, the case that uses the animated
    /// transition. Stage 2 short of stage 3's distance falls through to the second test, which
    /// checks stage 2's own distance and visit flag.
    /// </summary>
    public virtual bool heroNeedToBeDown()
    {
        var stageId = metaStage.modelStage.id;
        if (stageId == ModelStageEnum.STAGE_2.id)
        {
            if (camera.px > ModelStageEnum.STAGE_3.distance)
            {
                return !MetaGameProgress.instance.metaTossGame.metaStage3.hasVisited;
            }
        }
        if (stageId == ModelStageEnum.STAGE_2.id || stageId == ModelStageEnum.STAGE_1.id)
        {
            if (camera.px > ModelStageEnum.STAGE_2.distance)
            {
                return !MetaGameProgress.instance.metaTossGame.metaStage2.hasVisited;
            }
        }
        return false;
    }

    /// <summary>
    /// Marks the new stage visited, so later crossings of its distance take the direct path. It
    /// also sets the background, re-finds the next chest from the hero's x and clears ground
    /// enemies on water stages.
    /// </summary>
    private void changeStage(ModelStage modelStage)
    {
        metaStage = MetaGameProgress.instance.metaTossGame.getMetaStageFromModel(modelStage);
        metaStage.hasVisited = true;
        TossGameScene.instanceToss.fxBackground.setStage(modelStage);
        checkNextChest();
        if (metaStage.isWater())
        { destroyAllGroundObject(); }
    }

    /// <summary>
    /// Removes every enemy of the five ground types from the enemy manager.
    /// </summary>
    private void destroyAllGroundObject()
    {
        TossGameScene.instanceToss.enemyManager.destroyAll(typeof(Runner));
        TossGameScene.instanceToss.enemyManager.destroyAll(typeof(Blob));
        TossGameScene.instanceToss.enemyManager.destroyAll(typeof(Robot));
        TossGameScene.instanceToss.enemyManager.destroyAll(typeof(Vine));
        TossGameScene.instanceToss.enemyManager.destroyAll(typeof(Cannon));
    }

    /// <summary>
    /// Saves the run distance into metaResult before the toss scene is destroyed. instanceToss
    /// points at the old scene only while loadScene runs and is null afterwards.
    /// </summary>
    private void switchToLastBossFight()
    {
        TossGameScene toss = TossGameScene.instanceToss;
        toss.metaResult.distance = toss.getDistance();
        MainGame.instance.gameSceneManager.destroyScene();
        TossGameScene.instanceToss = toss;
        MainGame.instance.gameSceneManager.loadScene(new LastBossScene());
        TossGameScene.instanceToss = null;
    }

    /// <summary>
    /// Blends the stage's two colors by ratioY, then moves the stored color 10% of the way toward
    /// the blend, rounding up. For example, stage 1 red with ratio 0.5 gives 3 + ceil(117 × 0.5) =
    /// 62; a previous red of 100 then becomes 100 + ceil(-3.8) = 97.
    /// </summary>
    public virtual void updateBackgroundColor()
    {
        var posInCamera = (int)(CameraFlash.mainCamera.boundsFOV.top - CameraFlash.mainCamera.boundsMax.top - 200);
        var cameraY = (int)(CameraFlash.mainCamera.boundsMax.height - CameraFlash.mainCamera.boundsFOV.height - 200);
        // ratioY is kept at 0 or more, so a view within 200 of the top keeps the stage's top color;
        // a zero cameraY divides by zero.
        var ratioY = System.Math.Max(0f, posInCamera / (float)cameraY);
        // A stage id other than these three eases every channel toward 0.
        var colorAR1 = 0;
        var colorAR2 = 0;
        var colorAG1 = 0;
        var colorAG2 = 0;
        var colorAB1 = 0;
        var colorAB2 = 0;
        var stageId = metaStage.modelStage.id;
        if (stageId == ModelStageEnum.STAGE_1.id)
        {
            colorAR1 = 3;
            colorAR2 = 120;
            colorAG1 = 56;
            colorAG2 = 173;
            colorAB1 = 109;
            colorAB2 = 208;
        }
        else if (stageId == ModelStageEnum.STAGE_2.id)
        {
            colorAR1 = 53;
            colorAR2 = 153;
            colorAG1 = 61;
            colorAG2 = 161;
            colorAB1 = 18;
            colorAB2 = 118;
        }
        else if (stageId == ModelStageEnum.STAGE_3.id)
        {
            colorAR1 = 45;
            colorAR2 = 147;
            colorAG1 = 38;
            colorAG2 = 132;
            colorAB1 = 31;
            colorAB2 = 117;
        }
        var deltaR = colorAR2 - colorAR1;
        var deltaG = colorAG2 - colorAG1;
        var deltaB = colorAB2 - colorAB1;

        var finalR = (int)(colorAR1 + System.Math.Ceiling(deltaR * ratioY));
        var finalG = (int)(colorAG1 + System.Math.Ceiling(deltaG * ratioY));
        var finalB = (int)(colorAB1 + System.Math.Ceiling(deltaB * ratioY));
        // Unpacks the previous color as 0xRRGGBB.
        var lastColorR = (int)(FxBackground.lastStageColor >> 16) & 255;
        var lastColorG = (int)(FxBackground.lastStageColor >> 8) & 255;
        var lastColorB = (int)(FxBackground.lastStageColor >> 0) & 255;
        var newR = (int)(lastColorR + System.Math.Ceiling((finalR - lastColorR) * 0.1f));
        var newG = (int)(lastColorG + System.Math.Ceiling((finalG - lastColorG) * 0.1f));
        var newB = (int)(lastColorB + System.Math.Ceiling((finalB - lastColorB) * 0.1f));
        // Packs the eased channels back into 0xRRGGBB.
        var hex = 0x0000;
        hex = hex | newR << 16;
        hex = hex | newG << 8;
        hex = hex | newB << 0;
        FxBackground.setBackGroundColor((uint)hex);
    }

    /// <summary>
    /// True only on the frame where x moves from below distance to at or above it; for example,
    /// _oldPx 990 and px 1003 with distance 1000 give true.
    /// </summary>
    private bool justPassedStageFrontier(int distance)
    {
        var passed = _oldPx < distance;
        if (passed)
        {
            passed = !(hero.px < distance);
        }
        return passed;
    }

    public static StageChangeLogic addToActor(Actor actor)
    {
        var stageChangeLogic = new StageChangeLogic();
        actor.addComponent(stageChangeLogic);
        return stageChangeLogic;
    }

    /// <summary>
    /// Requires all four: py of at least 250, no downward meteor, a hero that is not stopped, and
    /// isInsideLotsOfFlyingCurrency false.
    /// </summary>
    public static bool canSpawnBoatChange(HeroMonsterToss hero)
    {
        var canSpawn = !(hero.py < 250);
        if (canSpawn)
        {
            canSpawn = !hero.meteorComponent.isMeteoringDown();
            if (canSpawn)
            {
                canSpawn = !hero.isStopped;
                if (canSpawn)
                {
                    canSpawn = !EnemyLotsOfFlyerCreator.isInsideLotsOfFlyingCurrency;
                }
            }
        }
        return canSpawn;
    }
}
