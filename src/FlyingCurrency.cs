/*
 * A flying cash bag collected on contact. It spawns past the view's right edge, further ahead by
 * the hero's speed, and drifts slower than the hero. It picks a bag type from how far along x it
 * spawned and wobbles in update. On hit it records the collection for its type, spawns cash and
 * destroys itself.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class FlyingCurrency : Enemy
{
    public FlyingCurrency() : base()
    {
        _type = 1;
        renderComponent.setAnim(AnimationFactory.ID_ENEMY_CASHBAG_IDLE_1);
        px = CameraFlash.mainCamera.boundsFOV.right + 100 + TossGameScene.instanceToss.hero.physicComponent.vx;
        // Same vertical placement as Flyer: a lead of 20 updates of hero vy, then steps up by 400
        // until y is at or above 0.
        py = CameraFlash.mainCamera.getRandomYInBounds() + TossGameScene.instanceToss.hero.physicComponent.vy * 20;

        while (py > 0)
            py -= 400;

        circleColComponent.callbackOnCollision = new Callback(new ActionCallable(onHit), this, null);
        circleColComponent.circleCol.radius = 1;

        physicComponent = PhysicComponent.addToActor(this);
        physicComponent.gravY = 0;
        physicComponent.vx = TossGameScene.instanceToss.hero.physicComponent.vx * (0.8f + Math.random() * 0.1f);
        // Moves at 80 to 90 percent of hero speed, and at least 10.
        physicComponent.vx = Math.max(physicComponent.vx, 10);

        renderComponent.animView.fps = 30;

        // Later stages unlock richer types: past STAGE_2 types 1 to 2, past STAGE_3 types 1 to 3,
        // past the last boss distance types 1 to 4, and otherwise type 1.
        bool stage2 = px >= ModelStageEnum.STAGE_2.distance;
        bool stage3 = px >= ModelStageEnum.STAGE_3.distance;

        if (px >= ModelStageEnum.STAGE_LAST_BOSS.distance)
            _type = (int) Math.ceil(Math.random() * 4);
        else if (stage3)
            _type = (int) Math.ceil(Math.random() * 3);
        else if (stage2)
            _type = (int) Math.ceil(Math.random() * 2);

        if (_type == 1)
            renderComponent.setAnim(AnimationFactory.ID_ENEMY_CASHBAG_IDLE_1);
        else if (_type == 2)
            renderComponent.setAnim(AnimationFactory.ID_ENEMY_CASHBAG_IDLE_2);
        else if (_type == 3)
            renderComponent.setAnim(AnimationFactory.ID_ENEMY_CASHBAG_IDLE_3);
        else if (_type == 4)
            renderComponent.setAnim(AnimationFactory.ID_ENEMY_CASHBAG_IDLE_4);
    }

    public override void update()
    {
        base.update();

        // A wobble of ±15 from the cosine of rot. rot steps 15 per update and wraps past 360, so
        // one swing cycle takes 24 updates.
        renderComponent.animView.rotation = MyMath.myCos(rot) * 15;

        rot += 15;

        if (rot > 360)
            rot -= 360;
    }

    void onHit()
    {
        // The explosion starts one step back and keeps the bag's speed, so it travels with where
        // the bag was.
        GameEffect exp = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_EXPLOSIONMINIGAME1, (int) (px - physicComponent.vx), (int) py);
        exp.renderComponent.animView.fps = 30;
        exp.physicComponent = PhysicComponent.addToActor(exp);
        exp.physicComponent.vx = physicComponent.vx;
        JukeBox.playSound(SfxFactory.ID_SFX_SELL);

        int cashToShowX = (int) renderComponent.getXRelativeToScreen();
        int cashToShowY = (int) renderComponent.getYRelativeToScreen();

        if (_type == 1)
        {
            TossGameScene.instanceToss.metaResult.numGoldCollect1 = TossGameScene.instanceToss.metaResult.numGoldCollect1 + 1;
            // The third argument is the type's amount divided by 5 and truncated: 52 gives 10.
            EffectCashCollected.createBatchOfCash(5, AnimationFactory.ID_FX_CASH1, (int) (GameConstants.FLYING_CURRENCY_CASH_1 / 5f), cashToShowX, cashToShowY);
        }
        else if (_type == 2)
        {
            TossGameScene.instanceToss.metaResult.numGoldCollect2 = TossGameScene.instanceToss.metaResult.numGoldCollect2 + 1;
            EffectCashCollected.createBatchOfCash(5, AnimationFactory.ID_FX_CASH2, (int) (GameConstants.FLYING_CURRENCY_CASH_2 / 5f), cashToShowX, cashToShowY);
        }
        else if (_type == 3)
        {
            TossGameScene.instanceToss.metaResult.numGoldCollect3 = TossGameScene.instanceToss.metaResult.numGoldCollect3 + 1;
            EffectCashCollected.createBatchOfCash(5, AnimationFactory.ID_FX_CASH3, (int) (GameConstants.FLYING_CURRENCY_CASH_3 / 5f), cashToShowX, cashToShowY);
        }
        else if (_type == 4)
        {
            TossGameScene.instanceToss.metaResult.numGoldCollect4 = TossGameScene.instanceToss.metaResult.numGoldCollect4 + 1;
            EffectCashCollected.createBatchOfCash(5, AnimationFactory.ID_FX_CASH4, (int) (GameConstants.FLYING_CURRENCY_CASH_4 / 5f), cashToShowX, cashToShowY);
        }

        SfxFactory.playRandomFlyingCurrency();
        // Every hit destroys the bag, so each bag counts once.
        destroy();
    }

    float rot;

    private int _type;
}
