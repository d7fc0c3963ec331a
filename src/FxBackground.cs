/*
 * Builds and lays out the stage backdrop: two parallax layers and a ground layer, plus a cloud
 * group and the stage background colour. Each layer is a GameEffect with a looping
 * ParallaxLoopComponent and a physics component with no gravity. Layers scroll at their own
 * speeds, and on some stages they are also pushed by physics velocity. setStage swaps layer
 * animations, positions, scroll values and colour for a stage model. setDramaChest blanks the
 * layers, and setBackToDefault reapplies the current stage. Rebound feedback and isWater also
 * branch on the current stage.
 */
using Array = UnityScript.Lang.Array;
using System;
using String = System.String;

[System.Serializable]
public class FxBackground
{
    public ModelStage modelStage;
    public GameEffect parallax2;
    public GameEffect parallax1;
    public GameEffect ground;
    public ParallaxLoopComponent parallax2Component;
    public ParallaxLoopComponent parallax1Component;
    public ParallaxLoopComponent groundRenderComponent;
    public FxCloudGroup clouds;
    public GameEffect waves;
    public EffectRotate effectRotateBack;

    [NonSerialized]
    public static uint lastStageColor = 7908816u;

    public FxBackground()
    {
        modelStage = ModelStageEnum.STAGE_1;
        parallax2 = new GameEffect();
        parallax1 = new GameEffect();
        ground = new GameEffect();
        clouds = new FxCloudGroup();
        // The farthest layer scrolls at half speed, the middle one at 0.75 and the ground at full
        // speed, which gives the depth effect. The numeric arguments 644, 433 and 359 match the
        // widthPerPart values that the non-water branch of setStage restores.
        parallax2Component = ParallaxLoopComponent.addNewToActor(parallax2, 644, CameraFlash.mainCamera.gameVisualContainer.backgroundVisual, AnimationFactory.ID_FX_PARALLAX2_LEVEL1);
        parallax1Component = ParallaxLoopComponent.addNewToActor(parallax1, 433, CameraFlash.mainCamera.gameVisualContainer.backgroundVisual, AnimationFactory.ID_FX_PARALLAX1_LEVEL1);
        groundRenderComponent = ParallaxLoopComponent.addNewToActor(ground, 359, CameraFlash.mainCamera.gameVisualContainer.backFxVisual, AnimationFactory.ID_FX_GROUND_LEVEL1);
        parallax2Component.speed = 0.5f;
        parallax1Component.speed = 0.75f;
        groundRenderComponent.speed = 1;
        ground.py = 400;
        parallax1.py = 315;
        parallax2.py = 50;
        parallax2.refresh();
        parallax1.refresh();
        ground.refresh();
        // Gravity and x velocity are zeroed so the layers hold still under physics until a stage
        // gives them a scroll velocity.
        parallax2Component.actor.physicComponent = PhysicComponent.addToActor(parallax2Component.actor);
        parallax2Component.actor.physicComponent.gravY = 0;
        parallax2Component.actor.physicComponent.vx = 0;
        parallax1Component.actor.physicComponent = PhysicComponent.addToActor(parallax1Component.actor);
        parallax1Component.actor.physicComponent.gravY = 0;
        parallax1Component.actor.physicComponent.vx = 0;
        ground.physicComponent = PhysicComponent.addToActor(ground);
        ground.physicComponent.gravY = 0;
        ground.physicComponent.vx = 0;
        setBackGroundColor(7908816u);
    }

    public virtual void setAsBmp()
    {
        parallax1Component.setAsBmp();
        parallax2Component.setAsBmp();
        groundRenderComponent.setAsBmp();
    }

    public virtual void setStage(ModelStage pModelStage)
    {
        modelStage = pModelStage;
        parallax2Component.animId = modelStage.parallax2;
        parallax1Component.animId = modelStage.parallax1;
        groundRenderComponent.animId = modelStage.ground1;
        // The ground goes back to the back layer first. The water-stage branch below then moves it
        // in front, so switching stages always leaves the ground in the right layer.
        groundRenderComponent.parentVisual = CameraFlashContainers.instance.backFxVisual;
        parallax2Component.refresh();
        parallax1Component.refresh();
        groundRenderComponent.refresh();
        clouds.setStage(pModelStage);
        setAsBmp();

        // Stage 3 and the last boss share a layout with narrower parts, a nearly still far layer
        // and physics scrolling. The last boss then sits lower and scrolls faster.
        if(modelStage.id == ModelStageEnum.STAGE_3.id || modelStage.id == ModelStageEnum.STAGE_LAST_BOSS.id)
        {
            parallax2Component.widthPerPart = 652;
            parallax1Component.widthPerPart = 430;
            parallax2Component.speed = 0.05f;
            parallax1Component.actor.physicComponent.vx = -2;
            ground.physicComponent.vx = -4;
            groundRenderComponent.widthPerPart = 304;
            groundRenderComponent.parentVisual = CameraFlashContainers.instance.foreFxVisual;

            if(modelStage.id == ModelStageEnum.STAGE_3.id)
            {
                ground.py = 460;
                parallax1.py = 250;
                parallax2.py = 0;
            }
            else
            {
                ground.py = 500;
                parallax1.py = 315;
                parallax2.py = 80;
                parallax2Component.actor.physicComponent.vx = -4;
                parallax1Component.actor.physicComponent.vx = -8;
                ground.physicComponent.vx = -20;
            }

            ground.refresh();
            setBackGroundColor(9667701);
        }
        else
        {
            // Every value the water branch changes is restored here, and leftover waves or rotate
            // effects are removed, so reapplying a non-water stage undoes any earlier stage 3 or
            // boss layout.
            ground.py = 400;
            parallax1.py = 315;
            parallax2.py = 50;
            parallax2Component.widthPerPart = 644;
            parallax1Component.widthPerPart = 433;
            groundRenderComponent.widthPerPart = 359;
            parallax2Component.speed = 0.5f;
            parallax1Component.speed = 0.75f;
            groundRenderComponent.speed = 1;
            parallax2.physicComponent.vx = 0;
            parallax1.physicComponent.vx = 0;
            ground.physicComponent.vx = 0;

            if(waves != null)
            {
                waves.destroy();
                waves = null;
            }

            if(effectRotateBack != null)
            {
                effectRotateBack.destroyAndRemoveFromActor();
                effectRotateBack = null;
            }
        }
    }

    /// <summary>
    /// This sets both the main stage colour and the cached lastStageColor, so it should be the way
    /// any background colour is changed.
    /// </summary>
    public static void setBackGroundColor(uint color)
    {
        MainGame.instance.stage.color = color;
        lastStageColor = color;
    }

    public virtual void addReboundFeedbackAccordingToStage(HeroMonsterToss hero)
    {
        // On stage 3 a splash appears just behind the hero, one velocity step back and 20 above.
        // Every other stage plays a punch sound instead.
        if(modelStage.id == ModelStageEnum.STAGE_3.id)
            waterSplashFeedback((int) hero.physicComponent.vx, (int) (hero.px + hero.renderComponent.xVisualOffset - hero.physicComponent.vx), (int) (hero.py + hero.renderComponent.yVisualOffset - 20));
        else
            SfxFactory.playRandomMegaPunch();
    }

    public virtual void waterSplashFeedback(int vx, int x, int y)
    {
        var splash = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_SPLASH, x, y);
        splash.physicComponent = PhysicComponent.addToActor(splash);
        splash.physicComponent.vx = vx;
        // The splash moves 10 slower than the hero's speed and is mirrored horizontally with
        // scaleX -1.
        splash.physicComponent.vx = splash.physicComponent.vx - 10;
        splash.renderComponent.animView.scaleX = -1;
        SfxFactory.playRandomWaterDrop();
    }

    /// <summary>
    /// An animId of -1 clears all three layers so only the flat background colour shows.
    /// setBackToDefault brings the stage back.
    /// </summary>
    public virtual void setDramaChest()
    {
        parallax2Component.animId = -1;
        parallax1Component.animId = -1;
        groundRenderComponent.animId = -1;
        parallax2Component.refresh();
        parallax1Component.refresh();
        groundRenderComponent.refresh();
        setBackGroundColor(13369344);
    }

    public virtual void setBackToDefault()
    {
        setStage(modelStage);
    }

    public virtual bool isWater()
    {
        // Returns false for stages 1 and 2 and true for every other stage.
        bool water = !(modelStage.id == ModelStageEnum.STAGE_1.id);

        if(water)
        {
            water = !(modelStage.id == ModelStageEnum.STAGE_2.id);
        }

        return water;
    }
}
