using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

/// <summary>
/// Each frame moves value toward goto by ease, then calls callbackOnReach once when value equals
/// goto exactly.
/// </summary>
[Serializable]
public class TweenNumberComponent : ActorComponent
{
    public double value = default(double);

    public double @goto = default(double);

    public float ease = default(float);

    public Callback callbackOnReach = default(Callback);

    public TweenNumberComponent()
    {
        ease = 2;
        value = 0;
    }

    public override void update()
    {
        base.update();
        // Both steps can run in one frame when value is within ease of goto, and then they cancel.
        // An equality test on doubles can miss goto unless the values line up with ease.
        if (value > @goto - ease)
        { value -= ease; }
        if (value < @goto + ease)
        { value += ease; }
        if (value == @goto && callbackOnReach != null)
        {
            callbackOnReach.call();
            callbackOnReach = null;
        }
    }

    public static TweenNumberComponent addToActor(Actor actor)
    {
        var render = new TweenNumberComponent();
        actor.addComponent(render);
        return render;
    }
}
