/*
 * Spawns coin effects that burst from a point, settle, then fly to the money counter in the top UI
 * and add their value to its score. createCashForAmount splits an amount into four coin sizes, and
 * createBatchOfCash spawns that many effects of each size through createNew, which attaches each
 * one to the Toss UI. Each effect first eases toward a random spot near where it spawned. A wait
 * started in start then retargets it to the UI through gotoUIView. Once it is close enough, update
 * credits the cash, shakes and flashes the money display, and removes the effect.
 */
using Boo.Lang.Runtime;
using System;
using Array = UnityScript.Lang.Array;
using String = System.String;

[Serializable]
public class EffectCashCollected : RenderComponent
{

    public int cash;
    public int gotoX;
    public int gotoY;
    public double rotSpeed;
    public double ease;

    private bool isGoingToUI;


    /// <summary>
    /// Each coin draws into the Toss UI's visual. Its first target lies up to 100 units from the
    /// origin on each axis, and createBatchOfCash later shifts that target by the spawn point, so
    /// coins scatter around where they appear. It starts spinning at 60 to 90 units per update.
    /// </summary>
    public EffectCashCollected() : base(TossGameScene.instanceToss.ui.visual)
    {
        gotoX = (int)(Math.random() * 200 - 100);
        gotoY = (int)(Math.random() * 200 - 100);
        rotSpeed = 60 + Math.random() * 30;
        ease = 0.1f;
    }

    public override void start()
    {
        base.start();

        // After a wait of 30 the coin stops drifting and heads for the UI, because gotoUIView
        // replaces the target and sets isGoingToUI.
        CallbackWaitEffect waitEffect = CallbackWaitEffect.addWaitCallFctToActor(actor, () => gotoUIView(), 30);
        waitEffect.relatedToGameSpeed = false;
    }

    void gotoUIView()
    {
        // The target x falls in a 100-wide band that starts 130 in from the right edge of the game
        // width, shifted by the left resolution offset. With y at 30, coins land near the
        // top-right money counter.
        gotoX = (int)(ResolutionManager.getGameWidth() - 130 + Math.random() * 100 + ResolutionManager.GetXOffsetLeft());
        gotoY = 30;
        isGoingToUI = true;
        ease = 0.1f;
    }

    public override void update()
    {
        base.update();
        // dx and dy are read before the move, so the arrival check below uses the gap left at the
        // start of this update.
        float dx = gotoX - xVisualOffset;
        float dy = gotoY - yVisualOffset;

        // Each update covers the ease fraction of the remaining gap: with ease 0.1, a gap of 100
        // shrinks to 90, then 81, and so on, so the coin slows as it nears the target.
        xVisualOffset = (float)(xVisualOffset + dx * ease);
        yVisualOffset = (float)(yVisualOffset + dy * ease);
        // The spin loses 10% per update, so rotation fades out over time.
        rotSpeed = rotSpeed + (0 - rotSpeed) * 0.1f;

        animView.rotation = animView.rotation + rotSpeed;

        if(isGoingToUI)
        {
            var distSq = (int)(dx * dx + dy * dy);

            // A squared distance under 200 means the coin is within about 14 units of the target.
            // Only coins heading to the UI can finish, so the early scatter never credits cash.
            if(distSq < 200)
            {
                EffectShakeUI.addToActor(TossGameScene.instanceToss.ui, TossGameScene.instanceToss.ui.money, 3, 3);
                var fade = EffectFadeOut.addToActorWithSpecificMc(TossGameScene.instanceToss.ui, TossGameScene.instanceToss.ui.money, 5, 16777215u);
                fade.prct = 0.1f;
                fade.start();

                // The coin's value is added to the displayed score only on arrival, after which
                // the effect removes itself.
                TossGameScene.instanceToss.ui.viewMoney.score = (int)(TossGameScene.instanceToss.ui.viewMoney.score + cash);
                destroyAndRemoveFromActor();
            }
        }
    }

    public static void createCashForAmount(int cash, int x, int y)
    {
        // Coins are split greedily from the largest value down. For 5000: one 3987 coin leaves
        // 1013, two 456 coins leave 101, five 17 coins leave 16, and sixteen 1 coins leave 0,
        // which makes 24 effects. Zero or negative amounts make no coins.
        var count4 = (int) Math.floor(cash / 3987);
        cash -= count4 * 3987;
        var count3 = (int) Math.floor(cash / 456);
        cash -= count3 * 456;
        var count2 = (int) Math.floor(cash / 17);
        cash -= count2 * 17;
        var count1 = (int) Math.floor(cash / 1);
        cash -= count1 * 1;

        createBatchOfCash(count4, AnimationFactory.ID_FX_CASH4, 3987, x, y);
        createBatchOfCash(count3, AnimationFactory.ID_FX_CASH3, 456, x, y);
        createBatchOfCash(count2, AnimationFactory.ID_FX_CASH2, 17, x, y);
        createBatchOfCash(count1, AnimationFactory.ID_FX_CASH1, 1, x, y);
    }

    public static void createBatchOfCash(int numToCreate, int animId, int cash, int x, int y)
    {
        for(int i = 0;i < numToCreate;i++)
        {
            var effect = createNew();
            effect.setAnim(animId);
            effect.cash = cash;
            effect.xVisualOffset = x;
            effect.yVisualOffset = y;
            effect.gotoX = effect.gotoX + x;
            effect.gotoY = effect.gotoY + y;
        }
    }

    private static EffectCashCollected createNew()
    {
        var effect = new EffectCashCollected();
        TossGameScene.instanceToss.ui.addComponent(effect);
        return effect;
    }
}
