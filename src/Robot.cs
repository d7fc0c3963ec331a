/*
 * A robot cannon enemy that, when the hero touches it, takes over the camera, fires, then hands
 * control back. The constructor places a contraption render, in an idle state with its monster
 * hidden, just off the right of the camera on the ground. onHit pauses the hero, enemy spawning
 * and camera logic, then pushes the camera toward the robot with an elastic and an ease-out
 * effect. It schedules shootHero and then focusBackOnHero, which restores those systems and
 * destroys the robot.
 */
using System;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class Robot : Enemy
{
    private ContraptionRenderComponent _contraptionRender;
    private EffectGotoElastic2 _effectElastic;

    public Robot()
    {
        physicComponent = PhysicComponent.addToActor(this);

        physicComponent.gravY = 0;

        renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.foreFxVisual);

        MetaContraptionProgress contraptionProgress = new MetaContraptionProgress(ModelContraptionEnum.CONT_5);
        _contraptionRender = ContraptionRenderComponent.addToActor(this, renderComponent.animView.visual, contraptionProgress);
        _contraptionRender.setIdle();
        _contraptionRender.setMonsterInvisible();

        px = CameraFlash.mainCamera.boundsFOV.right + 100;
        py = PhysicReboundOnY.GROUND_Y + 20;

        circleColComponent.callbackOnCollision = new Callback(() => onHit());
        // The 300 radius is large, so the robot triggers well before the hero reaches its centre.
        circleColComponent.circleCol.radius = 300;
    }

    void onHit()
    {
        // A hit while the hero is meteoring down is ignored, so the robot stays active.
        if (TossGameScene.instanceToss.hero.meteorComponent.isMeteoringDown()) return;

        JukeBox.playSound(SfxFactory.ID_SFX_TRANSITION_WOOSH_01);

        _contraptionRender.setLoadToLoaded();
        _contraptionRender.setMonsterInvisible();

        renderComponent.animView.isLooping = false;
        collisionComponent.enabled = false;
        TossGameScene.instanceToss.hero.powerShotComponent.enabled = false;
        TossGameScene.instanceToss.hero.collisionComponent.enabled = false;
        TossGameScene.instanceToss.hero.renderLogic.enabled = false;
        // An animId of -1 hides the hero's animation during the sequence.
        TossGameScene.instanceToss.hero.renderComponent.animView.setAnim(-1);

        TossGameScene.instanceToss.enemyCreatorLogic.enabled = false;

        TossGameScene.instanceToss.cameraLogic.enabled = false;

        var heroSpeed = (int) TossGameScene.instanceToss.hero.physicComponent.vx;
        // Camera speed is half the hero's speed, capped at 40. A hero vx of 30 gives 15, while 100
        // gives 40 and also snaps the camera to the robot's x.
        heroSpeed = (int) Math.min(heroSpeed * 0.5f, 40);

        TossGameScene.instanceToss.camera.physicComponent.vx = heroSpeed;
        if(heroSpeed == 40)
            TossGameScene.instanceToss.camera.px = px;
        _effectElastic = EffectGotoElastic2.addToActor(TossGameScene.instanceToss.camera, (int)px, (int)py);
        // The elastic speed is half the camera speed, kept between 5 and 50: a camera speed of 15
        // gives 7.5, and 6 gives 5.
        _effectElastic.speed.x = Math.max(heroSpeed * 0.5f, 5);
        _effectElastic.speed.x = Math.min(_effectElastic.speed.x, 50);

        var easeOut = EffectGotoEaseOut.addToActor(TossGameScene.instanceToss.camera, px, py);
        easeOut.duration = 15;
        easeOut.ease.x = 0;
        easeOut.ease.y = 0.3f;

        // The wait of 60 fires the shot before the wait of 90 gives control back.
        CallbackWaitEffect.addWaitCallFctToActor(this, () => focusBackOnHero(), 90);
        CallbackWaitEffect.addWaitCallFctToActor(this, () => shootHero(), 60);

        // Turning off out-of-bounds removal keeps the robot alive for the scheduled callbacks,
        // since focusBackOnHero destroys it itself.
        destroyWhenOOB = false;
    }

    void shootHero()
    {
        _contraptionRender.setFire();

        EffectShake.addToActor(CameraFlash.mainCamera, 15, 15);
    }

    void focusBackOnHero()
    {
        // This re-enables the hero's physics and dash as well as the parts onHit turned off, and
        // resets the enemy spawn distance.
        TossGameScene.instanceToss.hero.powerShotComponent.enabled = true;
        TossGameScene.instanceToss.hero.collisionComponent.enabled = true;
        TossGameScene.instanceToss.hero.renderLogic.enabled = true;
        TossGameScene.instanceToss.hero.physicComponent.enabled = true;
        TossGameScene.instanceToss.hero.dashComponent.enabled = true;
        TossGameScene.instanceToss.enemyCreatorLogic.resetDistance();
        TossGameScene.instanceToss.enemyCreatorLogic.enabled = true;

        TossGameScene.instanceToss.cameraLogic.enabled = true;
        TossGameScene.instanceToss.camera.physicComponent.vx = 0;

        SfxFactory.playRandomMegaPunch();
        JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);

        TossGameScene.instanceToss.cameraLogic.setDefaultValues();

        // The elastic camera effect must be removed here, or it would keep pulling the camera
        // after camera logic is back on.
        _effectElastic.destroyAndRemoveFromActor();
        destroy();
    }
}
