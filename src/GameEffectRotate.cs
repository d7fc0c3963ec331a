/*
 * An effect that spins steadily, moves under its own physics, and destroys itself once it falls
 * more than 100 below the bottom of the camera view. createStaticFx builds one at a given point
 * with an animation.
 */
using Boo.Lang.Runtime;
using System;

[Serializable]
public class GameEffectRotate : GameEffect
{

    public double rotateSpeed;

    public GameEffectRotate()
    {
        rotateSpeed = 3;
        physicComponent = PhysicComponent.addToActor(this);
    }

    public override void update()
    {
        base.update();
        // Rotation grows by rotateSpeed each update, 3 by default.
        renderComponent.animView.rotation = renderComponent.animView.rotation + rotateSpeed;
        if(!(py <= CameraFlash.mainCamera.boundsFOV.bottom + 100)) destroy();
    }

    public static GameEffectRotate createStaticFx(DisplayObjectContainer visualContainer, int animId, int x, int y)
    {
        GameEffectRotate effect = new GameEffectRotate();
        effect.renderComponent = RenderComponent.addToActor(effect, visualContainer, animId);
        effect.px = x;
        effect.py = y;
        effect.refresh();
        return effect;
    }
}
