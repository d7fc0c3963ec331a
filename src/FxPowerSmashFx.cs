/*
 * Impact effect for a power smash. It reads the contraption in use from the workshop progress,
 * shows that contraption's cannon animation at ground level, and puts a back layer behind it: a
 * rock impact with smoke on hard ground, or a splash on water. refreshVisual then sets sub-clips
 * of the animation to the contraption's power and precision levels. setRandomFootOrHeadInWater can
 * later swap in a water pose and destroy the effect when the splash ends. Otherwise update
 * destroys it once it falls behind the left side of the view. foot, canonRing and nuclearPack
 * search the current animation on every access, so they follow whichever animation is set.
 */
using System;

[Serializable]
public class FxPowerSmashFx : GameEffect
{

    /// <summary>
    /// Holds the rock impact or the splash; setRandomFootOrHeadInWater reuses it to hang the
    /// destroy callback on the splash's end.
    /// </summary>
    public RenderComponent renderComponentBack;

    public FxPowerSmashFx(bool isWater)
    {
        MetaContraptionProgress contraption = MetaGameProgress.instance.metaWorkShop.metaContraptionUsed;

        // Canon 1 is the default when the contraption id matches none listed.
        var animId = AnimationFactory.ID_FX_WATER_CONTRAPTION_CANON_1;
        var contraptionId = contraption.modelContraption.id;

        if(contraptionId == ModelContraptionEnum.CONT_1.id)
            animId = AnimationFactory.ID_FX_WATER_CONTRAPTION_CANON_1;
        else if(contraptionId == ModelContraptionEnum.CONT_2.id)
            animId = AnimationFactory.ID_FX_WATER_CONTRAPTION_CANON_2;
        else if(contraptionId == ModelContraptionEnum.CONT_3.id)
            animId = AnimationFactory.ID_FX_WATER_CONTRAPTION_CANON_3;
        else if(contraptionId == ModelContraptionEnum.CONT_4.id)
            animId = AnimationFactory.ID_FX_WATER_CONTRAPTION_CANON_4;
        else if(contraptionId == ModelContraptionEnum.CONT_5.id)
            animId = AnimationFactory.ID_FX_WATER_CONTRAPTION_CANON_5;

        // Hard ground shows a rock impact and smoke behind. Water shows a splash placed 50 higher.
        if(!isWater)
        {
            renderComponentBack = RenderComponent.addToActor(this, CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_ROCK_GROUND);
            renderComponentBack.animView.isLooping = false;
            renderComponentBack.yVisualOffset = 20;
            renderComponentBack.animView.scaleX = 0.8f;
            renderComponentBack.animView.scaleY = 0.8f;
            // The smoke is not kept in a field, so only this constructor configures it.
            var smoke = RenderComponent.addToActor(this, CameraFlashContainers.instance.backgroundVisual, AnimationFactory.ID_FX_ROCK_GROUND_SMOKE);
            smoke.animView.isLooping = false;
        }
        else
        {
            renderComponentBack = RenderComponent.addToActor(this, CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH);
            renderComponentBack.animView.isLooping = false;
            renderComponentBack.yVisualOffset = -50;
        }

        renderComponent = RenderComponent.addToActor(this, CameraFlashContainers.instance.backgroundVisual, animId);
        renderComponent.animView.isLooping = false;
        // Worked through with the offsets above, the main layer sits at GROUND_Y + 30, the rock
        // impact at GROUND_Y + 50 and the splash at GROUND_Y - 20.
        py = PhysicReboundOnY.GROUND_Y + 30;

        // Only contraption 3 adds a tilted blast on frame 8.
        if(contraption.modelContraption.id == ModelContraptionEnum.CONT_3.id)
            renderComponent.animView.addCallbackOnFrame(new Callback(() => showBlastCanon3()), 8);
        // This must come after renderComponent is assigned, because foot searches that component's
        // animation.
        refreshVisual();
        SfxFactory.playRandomMegaPunch();
    }

    private void showBlastCanon3()
    {
        // The blast sits 20 to the right of and 68 above the effect's origin.
        var blast = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_CANNON_BLAST, (int)(px + 20), (int)(py - 68));
        blast.renderComponent.animView.rotation = -49;
    }

    public virtual void setRandomFootOrHeadInWater()
    {
        // Either pose has an equal chance, regardless of which contraption is in use.
        if(!(Math.random() >= 0.5f))
            renderComponent.setAnim(AnimationFactory.ID_FX_WATER_CONTRAPTION_CANON_1);
        else
            renderComponent.setAnim(AnimationFactory.ID_FX_WATER_CONTRAPTION_CANON_2);
        renderComponentBack.setAnim(AnimationFactory.ID_FX_SPLASH);
        renderComponentBack.animView.isLooping = false;
        // The effect is destroyed when the splash ends.
        renderComponentBack.animView.addEndCallback(new Callback(() => destroy()));
        renderComponentBack.yVisualOffset = -50;

        // A random frame from 1 to 3; for example, 0.9 × 3 + 1 = 3.7, which truncates to 3.
        var frame = (int) (Math.random() * 3 + 1);
        if(foot != null) foot.gotoAndStop(frame);
    }

    private void refreshVisual()
    {
        MetaContraptionProgress contraption = MetaGameProgress.instance.metaWorkShop.metaContraptionUsed;
        // Needs a "foot" child in the animation. Without it this fails, unlike the guarded call in
        // setRandomFootOrHeadInWater.
        foot.gotoAndStop(contraption.metaStatsPower.lvl.crntLevel);

        if(canonRing != null)
            canonRing.gotoAndStop(contraption.metaStatsPrecision.lvl.crntLevel);

        if(nuclearPack != null)
            nuclearPack.gotoAndStop(contraption.metaStatsPrecision.lvl.crntLevel);
    }

    public override void update()
    {
        base.update();
        // Removed once it is more than 100 past the left edge of the view.
        if(!(px >= CameraFlash.mainCamera.boundsFOV.left - 100)) destroy();
    }

    public virtual MovieClip foot
    {
        get
        {
            // Because of the as cast, this is null when no child named foot exists or when it is
            // not a MovieClip.
            return renderComponent.animView.anim.getChildByName("foot") as MovieClip;
        }
    }

    public virtual MovieClip canonRing
    {
        get
        {
            // This searches inside foot, not inside the top animation.
            return foot.getChildByName("canonRing") as MovieClip;
        }
    }

    public virtual MovieClip nuclearPack
    {
        get
        {
            return foot.getChildByName("nuclearPack") as MovieClip;
        }
    }
}
