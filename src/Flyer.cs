/*
 * A flying enemy that the hero knocks apart. It spawns past the right edge near the hero's height
 * and drifts at a share of the hero's speed. It shows one of three bodies, chosen by the flyer
 * skill level. The first hit breaks it into a falling, spinning body and two propeller pieces and
 * starts a self-repeating blood trail. The body is destroyed once it falls below the view.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Flyer : Enemy
{
    public Flyer() : base()
    {
        splatFreq = 1;
        renderComponent.setAnim(AnimationFactory.ID_ENEMY_FLYER_IDLE);
        px = CameraFlash.mainCamera.boundsFOV.right + 100;
        // Leads the hero's vertical motion by 20 updates of its speed, then steps up by 400 until
        // y is at or above 0: 350 becomes -50.
        py = CameraFlash.mainCamera.getRandomYInBounds() + TossGameScene.instanceToss.hero.physicComponent.vy * 20;

        while (py > 0)
            py -= 400;

        circleColComponent.callbackOnCollision = new Callback(new ActionCallable(onHit), this, null);
        circleColComponent.circleCol.radius = 1;

        renderComponent.animView.scaleX = -1;

        physicComponent = PhysicComponent.addToActor(this);
        physicComponent.gravY = 0;
        physicComponent.vx = TossGameScene.instanceToss.hero.physicComponent.vx * (0.8f + Math.random() * 0.1f);
        // Moves at 80 to 90 percent of the hero's speed, but never below 10.
        physicComponent.vx = Math.max(physicComponent.vx, 10);

        _frameOfAsset = 1;
        _hasHit = false;

        MetaHeroSkill metaSkill = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_4_FLYER);
              
        // Body variant by skill level: up to 2 is always body 1, up to 5 is body 1 or 2, and
        // higher is body 1 to 3. The same frame later picks the matching broken pieces.
        if (metaSkill.lvl <= 2)
            _frameOfAsset = 1;
        else if (metaSkill.lvl <= 5)
            _frameOfAsset = (int) Math.ceil(Math.random() * 2);
        else
            _frameOfAsset = (int) Math.ceil(Math.random() * 3);

        body1.visible = _frameOfAsset == 1;
        body2.visible = _frameOfAsset == 2;
        body3.visible = _frameOfAsset == 3;
    }

    public override void update()
    {
        base.update();

        if (_hasHit)
        {
            // After a hit the body spins 5 per update and is destroyed once it is 100 below the
            // view.
            renderComponent.animView.rotation += 5;

            if (py > CameraFlash.mainCamera.boundsFOV.bottom + 100)
                destroy();
        }
    }

    void bloodSplat()
    {
        GameEffectPlayOnce bloodPuff = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.ammoVisual, AnimationFactory.ID_FX_BLOODPUFF1, (int) (px - physicComponent.vx), (int) py);
        bloodPuff.physicComponent = PhysicComponent.addToActor(bloodPuff);
        bloodPuff.physicComponent.vx = physicComponent.vx * 0.65f + Math.random() * 5;
        bloodPuff.physicComponent.vy = physicComponent.vy * 0.65f + Math.random() * 5;
        bloodPuff.renderComponent.animView.scaleX = 0.75f;
        bloodPuff.renderComponent.animView.scaleY = 0.75f;

        // Re-arms itself with a wait of splatFreq, so the trail keeps dropping puffs that move at
        // 65 percent of the body's speed plus random jitter.
        CallbackWaitEffect.addWaitCallFctToActor(this, new ActionCallable(bloodSplat), splatFreq);
    }

    void onHit()
    {
        // Only the first collision counts, and collision is also turned off below.
        if (_hasHit) return;

        _hasHit = true;

        renderComponent.setAnim(AnimationFactory.ID_FX_FLYER_PIECE02);
        renderComponent.animView.gotoAndStop(_frameOfAsset);
        renderComponent.animView.isLooping = false;

        collisionComponent.enabled = false;
        physicComponent.gravY = 0.4f;

        GameEffectRotate propeller01 = GameEffectRotate.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_FLYER_PIECE01, (int) (px - physicComponent.vx), (int) py);
        propeller01.rotateSpeed = -2 + Math.random() * -10;
        propeller01.renderComponent.animView.gotoAndStop(_frameOfAsset);
        propeller01.renderComponent.animView.scaleX = -1;

        GameEffectRotate propeller02 = GameEffectRotate.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_FLYER_PIECE03, (int) (px - physicComponent.vx), (int) py);
        propeller02.rotateSpeed = 5 + Math.random() * 10;
        propeller02.renderComponent.animView.gotoAndStop(_frameOfAsset);
        propeller02.renderComponent.animView.scaleX = -1;

        // A dash hit throws harder and bleeds every tick: vx 20 becomes 35, the propellers get
        // 24.5 and 26.25, and the body then slows to 29.75. A normal hit gives 26, propellers 23.4
        // and 24.7, body 22.1, and blood every 2.
        if (TossGameScene.instanceToss.hero.dashComponent.isDashing)
        {
            physicComponent.vx *= 1.75f;

            splatFreq = 1;

            propeller01.physicComponent.vx = physicComponent.vx * 0.7f;
            propeller02.physicComponent.vx = physicComponent.vx * 0.75f;
        }
        else
        {
            physicComponent.vx *= 1.3f;
            splatFreq = 2;

            propeller01.physicComponent.vx = physicComponent.vx * 0.9f;
            propeller02.physicComponent.vx = physicComponent.vx * 0.95f;
        }
        propeller01.physicComponent.vy = Math.random() * -5;
        propeller02.physicComponent.vy = Math.random() * -5;

        // Each piece starts one step of its own speed behind a spawn point that is already one
        // body step back.
        propeller01.px -= propeller01.physicComponent.vx;
        propeller02.px -= propeller02.physicComponent.vx;

        physicComponent.vx *= 0.85f;
        physicComponent.vy = Math.random() * -5;

        EffectFadeOut.addToActor(this, 5, 16777215u);
        EffectFadeOut.addToActor(propeller02, 5, 16777215u);
        EffectFadeOut.addToActor(propeller01, 5, 16777215u);
        JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_DIE_3);
        bloodSplat();
    }

    public virtual MovieClip body
    {

        get
        {
            return renderComponent.animView.anim.getChildByName("body") as MovieClip;
        }
    }

    public virtual MovieClip body1
    {

        get
        {
            return body.getChildByName("body1") as MovieClip;
        }
    }

    public virtual MovieClip body2
    {

        get
        {
            return body.getChildByName("body2") as MovieClip;
        }
    }

    public virtual MovieClip body3
    {

        get
        {
            return body.getChildByName("body3") as MovieClip;
        }
    }

    /// <summary>
    /// Wait between blood puffs; it is set to 1 or 2 by the kind of hit.
    /// </summary>
    private int splatFreq;
    private int _frameOfAsset;
    private bool _hasHit;
}
