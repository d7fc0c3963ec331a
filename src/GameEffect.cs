/*
 * Base for scene effects: every GameEffect registers with the scene's effect manager on creation,
 * and createLoopFx attaches an animation at a given position.
 */
using System;

[Serializable]
public class GameEffect : Actor
{

    public GameEffect()
    {
        GameScene.instance.fxManager.add(this);
    }

    public static GameEffect createLoopFx(DisplayObjectContainer visualContainer, int animId, int x, int y)
    {
        var effect = new GameEffect();
        effect.renderComponent = RenderComponent.addToActor(effect, visualContainer, animId);
        effect.px = x;
        effect.py = y;
        effect.refresh();
        return effect;
    }
}
