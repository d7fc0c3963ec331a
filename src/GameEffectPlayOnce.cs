/*
 * An effect that removes itself once its animation ends. start hooks destroy to the animation's
 * end callback, and createStaticFx makes one, attaches its animation and places it.
 */
using System;

[Serializable]
public class GameEffectPlayOnce : GameEffect
{

    public GameEffectPlayOnce()
    {
    }

    public override void start()
    {
        // The end callback is added after base.start, on the render component that createStaticFx
        // attached.
        base.start();
        renderComponent.animView.addEndCallback(new Callback(() => destroy()));
    }

    public override void update()
    {
        base.update();
    }

    public static GameEffectPlayOnce createStaticFx(DisplayObjectContainer visualContainer, int animId, int x, int y)
    {
        GameEffectPlayOnce effect = new GameEffectPlayOnce();
        effect.renderComponent = RenderComponent.addToActor(effect, visualContainer, animId);
        effect.px = x;
        effect.py = y;
        effect.refresh();
        return effect;
    }
}
