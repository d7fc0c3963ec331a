/*
 * A background cloud that drifts left under its own physics and respawns at a view edge after
 * leaving the camera's view. It keeps one of five cloud shapes and shows that shape's version for
 * the current stage. The constructor picks the shape and sets a starting speed. update watches the
 * field of view and, once the cloud is out, moves it to the right or bottom edge, then calls
 * refresh and rolls a new speed. modelStage is assigned from outside, and refresh reads it to
 * choose which of the three animation tables to use.
 */
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;
using System;

[Serializable]
public class FxCloud : GameEffect
{
    public bool spawnRight;
    public ModelStage modelStage;
    /// <summary>
    /// Shape index into the three cloud tables. It is set only in the constructor, so the cloud
    /// keeps its shape through respawns and stage changes, and because all three tables have five
    /// entries it fits any of them.
    /// </summary>
    private int lastIndexCloudAnim;

    /// <summary>
    /// Stage 1 versions of the five shapes, in the same order as the other two tables;
    /// getRandomCloudId takes its range from this table's length.
    /// </summary>
    [NonSerialized]
    private static Array CLOUD1_ANIMID = new int[]{
        AnimationFactory.ID_FX_CLOUD1_1,
        AnimationFactory.ID_FX_CLOUD2_1,
        AnimationFactory.ID_FX_CLOUD3_1,
        AnimationFactory.ID_FX_CLOUD4_1,
        AnimationFactory.ID_FX_CLOUD5_1
    };

    [NonSerialized]
    private static Array CLOUD2_ANIMID = new int[]{
        AnimationFactory.ID_FX_CLOUD1_2,
        AnimationFactory.ID_FX_CLOUD2_2,
        AnimationFactory.ID_FX_CLOUD3_2,
        AnimationFactory.ID_FX_CLOUD4_2,
        AnimationFactory.ID_FX_CLOUD5_2
    };

    [NonSerialized]
    private static Array CLOUD3_ANIMID = new int[]{
        AnimationFactory.ID_FX_CLOUD1_3,
        AnimationFactory.ID_FX_CLOUD2_3,
        AnimationFactory.ID_FX_CLOUD3_3,
        AnimationFactory.ID_FX_CLOUD4_3,
        AnimationFactory.ID_FX_CLOUD5_3
    };

    public FxCloud()
    {
        modelStage = ModelStageEnum.STAGE_1;
        lastIndexCloudAnim = getRandomCloudId();
        // The first animation comes from the stage 1 table, matching the modelStage set just
        // above, until refresh is called with another stage.
        renderComponent = RenderComponent.addToActor(this, CameraFlash.mainCamera.gameVisualContainer.backFxVisual, (int)CLOUD1_ANIMID[lastIndexCloudAnim]);
        renderComponent.animView.anim.cacheAsBitmap = true;
        physicComponent = PhysicComponent.addToActor(this);
        // Drifts left at a speed between 3 and 6.
        physicComponent.vx = Math.random() * -3 - 3;
        spawnRight = true;
    }

    public override void update()
    {
        base.update();

        // Once a cloud leaves the view by more than half its width plus 100, it respawns with a
        // new speed.
        if(!CameraFlash.mainCamera.isInFieldOfView(this, (int) (renderComponent.animView.bounds.width * 0.5f + 100), 150))
        {
            renderComponent.animView.anim.cacheAsBitmap = true;

            // When the camera y is above 0, the cloud always respawns right. Otherwise it respawns
            // below only when the view bottom is below 0, with a 50% chance.
            if(!(CameraFlash.mainCamera.py > 0))
                if(!(CameraFlash.mainCamera.boundsFOV.bottom >= 0))
                    if(!(Math.random() >= 0.5f))
                        spawnOnRight();
                    else
                        spawnOnBottom();
                else
                    spawnOnRight();
            else
                spawnOnRight();
            refresh();
            physicComponent.vx = Math.random() * -3 - 3;
        }
    }

    public override void refresh()
    {
        base.refresh();
        int animId = default(int);

        // Stages other than 1 and 2 all fall through to the third table.
        if(modelStage.id == ModelStageEnum.STAGE_1.id)
        {
            animId = (int)CLOUD1_ANIMID[lastIndexCloudAnim];
            renderComponent.setAnim(animId);
        }
        else if(modelStage.id == ModelStageEnum.STAGE_2.id)
        {
            animId = (int)CLOUD2_ANIMID[lastIndexCloudAnim];
            renderComponent.setAnim(animId);
        }
        else
        {
            animId = (int)CLOUD3_ANIMID[lastIndexCloudAnim];
            renderComponent.setAnim(animId);
            // Stages past 2 tint the clouds red.
            Utils.SetColor(renderComponent.animView.anim, 255, 0, 0);
        }
    }

    private void spawnOnRight()
    {
        // Half the cloud's width plus 100 beyond the right edge, less one unit, which matches the
        // width margin that update tests against.
        px = CameraFlash.mainCamera.boundsFOV.right - 1 + renderComponent.animView.bounds.width * 0.5f + 100;
        // Whole view heights are subtracted until y is at or below -400, so clouds that respawn on
        // the right stay high; for example, y 100 with a view height of 600 becomes -500.
        py = CameraFlash.mainCamera.getRandomYInBounds();
        while(py > -400) py = py - CameraFlash.mainCamera.boundsFOV.height;
    }

    private void spawnOnBottom()
    {
        px = CameraFlash.mainCamera.getRandomXInBounds();
        // Half the cloud's height plus 100 below the bottom edge, less one unit, at a random x
        // inside the view.
        py = CameraFlash.mainCamera.boundsFOV.bottom - 1 + renderComponent.animView.bounds.height * 0.5f + 100;
    }

    private int getRandomCloudId()
    {
        // If Math.random returns a value below 1, this yields 0 to 4; for example, 0.73 × 5 =
        // 3.65, which floors to 3.
        return (int) Math.floor(Math.random() * CLOUD1_ANIMID.length);
    }
}
