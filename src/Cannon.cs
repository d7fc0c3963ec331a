/*
 * A ground cannon that the hero can land in and be shot out of. A collision loads the cannon,
 * which then holds the camera and waits for a mouse press. Firing plays the fire animation, and
 * its frame 35 launches the hero along the barrel's angle. A later wait hands the camera and the
 * hero's controls back. The blast animation made at launch is driven from update and freed in
 * destroy.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Cannon : Enemy
{
    /// <summary>
    /// True from a hit until the shot is triggered; while it is set, update reads the mouse and
    /// holds the camera.
    /// </summary>
    public bool inCannon;
    public FlashAnimationView fireBlastView;

    public Cannon() : base()
    {
        renderComponent.setAnim(AnimationFactory.ID_ENEMY_CANON_IDLE);
        renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.foreFxVisual);
        px = CameraFlash.mainCamera.boundsFOV.right + 100;
        py = PhysicReboundOnY.GROUND_Y;
        circleColComponent.callbackOnCollision = new Callback(new ActionCallable(onHit), this, null);
        circleColComponent.circleCol.radius = 50;
        inCannon = false;
        renderComponent.yVisualOffset = 50;
    }

    public override void update()
    {
        base.update();

        if (inCannon)
        {
            // Fires only when the press isn't taken as power-smash input.
            if (!HeroMonsterPowerShotComponent.hasInputForPowerSmash() && KeyManager.IsMousePressed())
                fireCannon();

            // Eases the camera a tenth of the gap toward a point 150 past the cannon on each
            // update: with camera and cannon both at 1000 the target is 1150 and the step is 15.
            int cameraX = (int) (px + 150);
            CameraFlash.mainCamera.px += (cameraX - CameraFlash.mainCamera.px) * 0.1f;
        }

        if (fireBlastView != null)
        {
            fireBlastView.update();
            canonMc.gotoAndStop(renderComponent.animView.anim.currentFrame);
        }
    }

    void onHit()
    {
        // Hits while the hero is meteoring down are ignored, and the cannon stays unloaded.
        if (TossGameScene.instanceToss.hero.meteorComponent.isMeteoringDown()) return;

        renderComponent.setAnim(AnimationFactory.ID_ENEMY_CANON_MONSTERIN); 
        // Scene camera logic stays off from here until onWaitFinish turns it back on.
        TossGameScene.instanceToss.cameraLogic.enabled = false;
        collisionComponent.enabled = false;
        inCannon = true;
        JukeBox.playSound(SfxFactory.ID_SFX_ENTER_CANON);
    }

    void fireCannon()
    {
        // The barrel's rotation is saved before setAnim and restored after it, so the aim survives
        // the switch to the fire animation.
        float angle = canon.rotation;
        inCannon = false;
        renderComponent.setAnim(AnimationFactory.ID_ENEMY_CANON_FIRE);
        renderComponent.animView.addCallbackOnFrame(new Callback(new ActionCallable(fireHero), this, null), 35);
        renderComponent.animView.isLooping = false;        
        JukeBox.playSound(SfxFactory.ID_SFX_CANON_3_LOAD_3);
        JukeBox.playSound(SfxFactory.ID_SFX_BEEP);
        canon.rotation = angle;
        // onWaitFinish is attached to the camera with a wait of 70; it restores hero collision,
        // dash and power shot.
        CallbackWaitEffect.addWaitCallFctToActor(CameraFlash.mainCamera, new ActionCallable(onWaitFinish), 70);
        EffectBlinking.addToActor(this, 20, 0xFFFFFFu);
    }

    void fireHero()
    {
        HeroMonsterToss hero = TossGameScene.instanceToss.hero;

        float angle = canon.rotation;

        // Turns the barrel rotation into a launch angle: rotation 30 gives angle 60. Launch speed
        // is the hero's current speed plus a fixed bonus, so a faster arrival leaves faster.
        angle = 90 - angle;

        float vx = MyMath.myCos(angle);
        float vy = MyMath.mySin(angle);

        float force = Math.sqrt(hero.physicComponent.vx * hero.physicComponent.vx + hero.physicComponent.vy * hero.physicComponent.vy) + GameConstants.ENEMY_CANON_FORCE_BONUS;

        MetaHeroSkill metaSkill = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_8_CANNON);

        // Each cannon skill level adds 0.05 to horizontal speed only: level 4 adds 0.2.
        float forceFromSkill = metaSkill.lvl * 0.05f;

        hero.physicComponent.vx = vx * force + forceFromSkill;
        // Vertical speed uses half the force and is negated, so a positive sine sends the hero
        // toward negative y.
        hero.physicComponent.vy = vy * -force * 0.5f;

        hero.px += hero.physicComponent.vx;
        hero.py += hero.physicComponent.vy;
        hero.physicComponent.enabled = true;
        hero.renderLogic.enabled = true;

        JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);

        EffectShake.addToActor(CameraFlash.mainCamera, 15, 15);

        // blast
        fireBlastView = new FlashAnimationView(canonMc);
        fireBlastView.setAnim(AnimationFactory.ID_FX_CANNON_BLAST);
        fireBlastView.rotation = -90;
        fireBlastView.y = -161;
        fireBlastView.isLooping = false;
    }

    public override void destroy()
    {
        base.destroy();

        if (fireBlastView != null)
        {
            fireBlastView.destroy();
            fireBlastView = null;
        }
    }

    void onWaitFinish()
    {
        HeroMonsterToss hero = TossGameScene.instanceToss.hero;
        TossGameScene.instanceToss.cameraLogic.enabled = true;
        hero.collisionComponent.enabled = true;
        hero.dashComponent.enabled = true;
        hero.powerShotComponent.enabled = true;
    }

    public virtual DisplayObject canon
    {

        get
        {
            return renderComponent.animView.anim.getChildByName("canon");
        }
    }

    public virtual MovieClip canonMc
    {

        get
        {
            return renderComponent.animView.anim.getChildByName("canon") as MovieClip;
        }
    }

    public virtual DisplayObjectContainer fireBlast
    {

        get
        {
            return (canon as DisplayObjectContainer).getChildByName("fireBlast") as DisplayObjectContainer;
        }
    }
}
