/*
 * Animates a double-value icon from a given point to the top centre of the screen, then runs an
 * optional callback and removes itself. create attaches the effect to a UI actor and sets its
 * animation and start point. start aims the effect at the UI straight away, and update eases it
 * toward that target until it arrives.
 */
using Boo.Lang.Runtime;
using System;
using Array = UnityScript.Lang.Array;
using String = System.String;
using Object = System.Object;

[System.Serializable]
public class EffectX2Collected : RenderComponent
{

    public int cash;
    public int gotoX;
    public int gotoY;
    public double rotSpeed;
    public double ease;
    public Callback endCallback;

    private bool isGoingToUI;


    /// <summary>
    /// rotSpeed is never given a value here and only decays in update, so the icon spins only if a
    /// caller sets rotSpeed.
    /// </summary>
    public EffectX2Collected(DisplayObjectContainer container) : base(container)
    {
    }

    public override void start()
    {
        base.start();

        gotoUIView();
    }

    void gotoUIView()
    {
        gotoX = (int)(ResolutionManager.getGameWidth() * 0.5f);
        gotoY = 30;
        isGoingToUI = true;
        // An ease of 0.3 closes 30% of the gap each update, so the icon moves much faster than the
        // cash coins.
        ease = 0.3f;
    }

    public override void update()
    {
        base.update();

        float dx = gotoX - xVisualOffset;
        float dy = gotoY - yVisualOffset;

        xVisualOffset = (float)(xVisualOffset + dx * ease);
        yVisualOffset = (float)(yVisualOffset + dy * ease);
        rotSpeed = rotSpeed + (0 - rotSpeed) * 0.1f;

        animView.rotation = animView.rotation + rotSpeed;

        if(isGoingToUI)
        {
            var distSq = (int)(dx * dx + dy * dy);

            if(distSq < 200)
            {
                // endCallback runs at most once, right before the effect is removed, and only if a
                // caller assigned it.
                if(endCallback != null) endCallback.call();

                destroyAndRemoveFromActor();
            }
        }
    }

    public static EffectX2Collected create(UIBase actor, int x, int y)
    {
        var effect = new EffectX2Collected(actor.visual);
        actor.addComponent(effect);

        effect.setAnim(AnimationFactory.ID_FX_MINIGAME3_ICONX2);
        effect.xVisualOffset = x;
        effect.yVisualOffset = y;
        effect.gotoX = effect.gotoX + x;
        effect.gotoY = effect.gotoY + y;
        return effect;
    }
}
