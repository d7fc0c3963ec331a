/*
 * A flying treasure chest encounter. The constructor pauses enemy spawning and stage changes.
 * start freezes the hero's vertical motion, caps its speed, remembers its x and speed, places the
 * chest a screen ahead and schedules startBattle, which turns hero collision back on and shows the
 * intro quote. Each update places the chest relative to the hero and closes the gap. Hits drain
 * hp, with a short immune window after each. At zero the chest falls away amid repeating
 * explosions, until die restores the hero, pays out the gold, resumes spawning and destroys the
 * chest.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class FlyingChest : Enemy
{
    public FlyingChest(MetaTossStageChestProgress pMetaChest) : base()
    {
        metaChest = pMetaChest;

        renderComponent.setAnim(AnimationFactory.ID_FX_CHEST);

        hp = 15;
        collisionComponent.callbackOnCollision = new Callback(new ActionCallable(onHit), this, null);

        // Spawning and stage changes stay off for the whole encounter; die turns both back on.
        TossGameScene.instanceToss.enemyCreatorLogic.enabled = false;
        TossGameScene.instanceToss.enemyCreatorLogic.hasSeenChestOrNewBackground = true;
        TossGameScene.instanceToss.stageChangeLogic.enabled = false;

        firstHit = true;
        isDying = false;
        // Opts out of the base off-screen cleanup; the chest's own fall in update decides when it
        // goes.
        destroyWhenOOB = false;
    }

    public override void start()
    {
        base.start();
        // Splits the chest's gold into 10 percent on hit and the rest on kill: 1000 gives 100 and
        // 900.
        cashOnHit = metaChest.modelChest.gold * 0.1f;
        cashOnKilled = metaChest.modelChest.gold - cashOnHit;

        hero = TossGameScene.instanceToss.hero;

        hero.physicRebound.gravY = 0;
        hero.physicRebound.vy = 0.000001f;
        hero.powerShotComponent.enabled = false;

        // Stored as ints, so the fractions of the hero's x and speed are dropped when die restores
        // them.
        oldHeroPx = (int) hero.px;
        oldHeroVx = (int) hero.physicComponent.vx;

        px = hero.px + ResolutionManager.getGameWidth() + 100;
        py = hero.py;

        hero.collisionComponent.enabled = false;
        hero.physicComponent.vx = Math.min(hero.physicComponent.vx, 25);

        // The gap beyond a point 400 ahead of the hero: with a game width of 1280 it starts at
        // 980, and update cuts it by 2 each tick.
        this.distance = px - (hero.px + 400);

        // Every other enemy with physics has its horizontal speed doubled.
        for (int i = 0; i < TossGameScene.instanceToss.enemyManager.actorList.length; i++)
        {
            Actor actor = TossGameScene.instanceToss.enemyManager.actorList[i];

            if (actor==this)
                continue;

            if (actor.physicComponent != null)
                actor.physicComponent.vx *= 2;
        }

        CallbackWaitEffect.addWaitCallFctToActor(this, new ActionCallable(startBattle), 180);

        cinematic = new UICinematicBar();
        TossGameScene.instanceToss.ui.viewPowerSmash.setVisible(false);

        // The music fades over 60. The cinematic bar made above is closed in destroy, so start
        // must run before destroy.
        JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_FLYING_CHEST_WAIT, 60);
    }

    void startBattle()
    {
        hero.collisionComponent.enabled = true;

        // The intro quote renders as a second component parented to the chest's visual, so it
        // moves with the chest.
        quoteRenderer = RenderComponent.addToActor(this, renderComponent.animView.visual, metaChest.modelChest.quoteIntro);
        quoteRenderer.animView.isLooping = false;
        fixTxtFieldForUnity(quoteRenderer.animView);

    }

    /// <summary>
    /// Reaches the text fields two child levels down in the quote clip and nudges their size and
    /// position for each quote animation. The casts assume both levels are MovieClips. Ids without
    /// a branch are left unchanged.
    /// </summary>
    void fixTxtFieldForUnity(FlashAnimationView flashAnimView)
    {
        MovieClip anim = (MovieClip)flashAnimView.anim.getChildAt(0);
        MovieClip anim2 = (MovieClip)anim.getChildAt(0);
        TextField txt0 = anim2.getChildByName("AUTO_0") as TextField;
        TextField txt1 = anim2.getChildByName("AUTO_1") as TextField;
        TextField txt2 = anim2.getChildByName("AUTO_2") as TextField;
        int animId = flashAnimView.animId;

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_HIT_0)
            return;

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_HIT_1)
        {
            txt0.size = 20;
            txt1.size = 20;

            txt1.x += 5;
            txt1.y += 1;

            txt2.size = 60;

            return;
        }

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_HIT_2)
            return;

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_HIT_3)
            return;

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_HIT_4)
        {

            txt0.x += 3;

            txt1.x += 2;
            txt1.y += 5;

            return;
        }

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_HIT_5)
        {

            txt0.y += 5;
            txt1.y += 5;
            txt2.y += 5;

            txt0.x += 8;
            txt1.x += 8;
            txt2.x += 5;

            return;
        }


        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_0)
        {

            txt0.y += 5;
            txt1.y += 5;

            txt1.x += 2;

            return;
        }

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_1)
        {

            txt0.y += 5;
            txt1.y += 4;
            txt1.x += 2;
            txt2.y += 2;

            return;
        }

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_2)
        {

            txt0.y += 2;
            txt1.y += 5;
            return;
        }

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_3)
        {

            txt0.x += 5;
            txt0.y += 5;
            txt1.y += 2;

            return;
        }

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_4)
        {
            // let's do nothing here...
            return;
        }

        if (animId == AnimationFactory.ID_FX_CHEST_QUOTE_INTRO_5)
        {

            txt0.x += 5;
            txt0.y += -3;
        }

    }

    public override void update()
    {
        // While alive, the chest is held at hero x plus 400 plus distance, at hero height, and the
        // gap shrinks by 2 until it is no longer positive.
        px = (float) (hero.px + 400 + distance);
        py = hero.py;

        if (!isDying)
        {
            if (distance > 0)
                distance -= 2;
        }
        else
        {
            
            // While dying, distance grows by 1.5 per update and mostly acts as a drop: the chest
            // sinks under the hero and drifts a tenth as far forward while rotating. Once it is
            // 100 below the view it calls die.
            px = (float) (hero.px + 400 + (distance * 0.1f));
            py = (float) (hero.py + distance);

            distance += 1.5f;

            renderComponent.animView.rotation += 0.25f;

            if (py > CameraFlash.mainCamera.boundsFOV.bottom + 100)
                die();
        }

        base.update();
        // Refreshes the render with the position set above.
        renderComponent.refresh();
    }

    void createBloodPuff(int vx, int vy)
    {
    }

    /// <summary>
    /// Blood moves at the hero's speed plus vx and vy scaled by 15 and by a random factor from 0.5
    /// to 1.
    /// </summary>
    void createBlood(int x, int y, int vx, int vy)
    {
        GameEffect bloodPuff = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_BLOODPUFF1, (int) (px + x), (int) (py + y));
        bloodPuff.physicComponent = PhysicComponent.addToActor(bloodPuff);
        bloodPuff.physicComponent.vx = hero.physicComponent.vx + vx * (Math.random() * 0.5f + 0.5f) * 15;
        bloodPuff.physicComponent.vy = vy * (Math.random() * 0.5f + 0.5f) * 15;
    }

    void createExplosion()
    {
        GameEffect exp = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_WEAPON_IMPACT_EXPLOSION, (int) (px + Math.random() * 200 - 100), (int) (py + Math.random() * 200 - 100));
        exp.physicComponent = PhysicComponent.addToActor(exp);
        exp.physicComponent.vx = (hero.physicComponent.vx - Math.random() * 10);
        // Re-arms itself every 7, so once dying starts, explosions keep coming, each with a red
        // fade and a shake.
        CallbackWaitEffect.addWaitCallFctToActor(this, new ActionCallable(createExplosion), 7);
        EffectFadeOut.addToActor(this, 10, 16711680u);
        EffectShake.addToActor(this, 15, 15);

        createBloodPuff(0, 0);
    }

    void createExplosionSound()
    {
        // Repeats every 15 the same way.
        CallbackWaitEffect.addWaitCallFctToActor(this, new ActionCallable(createExplosionSound), 15);
        JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);
    }

    void onHit()
    {
        // First hit only: drama music and background, a flash, an effect behind the chest, and the
        // quote switches to its on-hit line. This needs startBattle to have created quoteRenderer.
        if (firstHit)
        {
            JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_FLYING_CHEST, 1);
            TossGameScene.instanceToss.fxBackground.setDramaChest();
            JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
            firstHit = false;
            RenderComponent hitEffect = RenderComponent.addToActor(this, renderComponent.animView.visual, AnimationFactory.ID_FX_TRAVEL_TIME_LOOP2);
            hitEffect.animView.sendToBack();
            hitEffect.xVisualOffset = -400;
            hitEffect.yVisualOffset = -200;
            EffectFlashColor.create(0xFFFFFFu, 60);

            quoteRenderer.setAnim(metaChest.modelChest.quoteOnHit);
            fixTxtFieldForUnity(quoteRenderer.animView);
        }

        createBloodPuff(1, 0);
        EffectFadeOut.addToActor(this, 10, 16711680u);
        EffectShake.addToActor(this, 15, 15);
        EffectKickBack.addToActor(this, 30, 0);

        // hp starts at 15, so 15 hits kill. Collision stays off for 5 after each surviving hit, so
        // one contact can't count twice; the killing hit leaves it off.
        hp -= 1;
        collisionComponent.enabled = false;
        if (hp <= 0)
            startDieAnim();
        else
        {
            CallbackWaitEffect.addWaitCallFctToActor(this, new ActionCallable(onHitRecover), 5);
            EffectCashCollected.createBatchOfCash(5, AnimationFactory.ID_FX_CASH1, 0, (int) (renderComponent.getXRelativeToScreen()), (int) (renderComponent.getYRelativeToScreen()));
        }
    }

    void onHitRecover()
    {
        collisionComponent.enabled = true;
    }

    void startDieAnim()
    {
        isDying = true;
        createExplosion();
        createExplosionSound();
        JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
    }

    void die()
    {
        // Restores the hero to default gravity and to the x and speed saved in start.
        hero.setDefaultGrav();
        TossGameScene.instanceToss.stageChangeLogic.enabled = true;
        hero.px = oldHeroPx;
        hero.physicComponent.vx = oldHeroVx;
        EffectFlashColor.create(0xFFFFFFu, 30);
        JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
        TossGameScene.instanceToss.fxBackground.setBackToDefault();
        SfxFactory.playRandomMusic();

        JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
        JukeBox.playSound(SfxFactory.ID_SFX_CROWD);
        // The chest's full gold goes to the workshop here and is shown by the cash effects and the
        // gold bonus UI.
        MetaGameProgress.instance.metaWorkShop.gold.value += metaChest.modelChest.gold;
        EffectCashCollected.createCashForAmount(metaChest.modelChest.gold, (int) (renderComponent.getXRelativeToScreen()), ResolutionManager.getGameHeight() - 100);

        TossGameScene.instanceToss.ui.showGoldBonus(metaChest.modelChest.gold);

        hero.powerShotComponent.enabled = true;
        TossGameScene.instanceToss.ui.viewPowerSmash.setVisible(true);

        TossGameScene.instanceToss.enemyCreatorLogic.enabled = true;
        // Spawning resumes with its distance reset.
        TossGameScene.instanceToss.enemyCreatorLogic.resetDistance();

        destroy();
    }

    public override void destroy()
    {
        base.destroy();
        cinematic.close();
    }

    void bloodAfterDeath()
    {
        GameEffect bloodPuff = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_BLOODPUFF1, (int) (CameraFlash.mainCamera.boundsFOV.right - 100), (int) (CameraFlash.mainCamera.boundsFOV.bottom - 50));
        bloodPuff.px += Math.random() * 100 - 50;
        bloodPuff.physicComponent = PhysicComponent.addToActor(bloodPuff);
        bloodPuff.physicComponent.vx = TossGameScene.instanceToss.hero.physicComponent.vx + Math.random() * 20;
        bloodPuff.physicComponent.vy = -10 + Math.random() * -10;
    }

    public static bool canSpawnChest(HeroMonsterToss hero)
    {
        // True only when the hero is between y -3200 and -200, not meteoring down, with rendering,
        // physics and spawning enabled and the camera following: -1000 passes, -100 fails.
        bool canSpawn = hero.py <= -200 && (hero.py >= -3200 && (!hero.meteorComponent.isMeteoringDown() && hero.renderLogic.enabled) && hero.physicComponent.enabled && TossGameScene.instanceToss.enemyCreatorLogic.enabled) && TossGameScene.instanceToss.cameraLogic.isFollowingHero();
        return canSpawn;
    }

    public MetaTossStageChestProgress metaChest;

    double hp;

    int oldHeroPx;

    int oldHeroVx;

    double cashOnHit;

    double cashOnKilled;

    HeroMonsterToss hero;

    /// <summary>
    /// The gap ahead of the point 400 beyond the hero; while dying, the fall depth instead.
    /// </summary>
    double distance;

    UICinematicBar cinematic;

    bool firstHit;

    RenderComponent quoteRenderer;

    bool isDying;
}
