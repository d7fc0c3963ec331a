using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

/// <summary>
/// Each frame moves value toward goto by ease, landing on goto once within ease of it, then calls
/// callbackOnReach once when value equals goto.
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
        if (value > @goto + ease)
        { value -= ease; }
        else if (value < @goto - ease)
        { value += ease; }
        else
        { value = @goto; }
        if (value == @goto && callbackOnReach != null)
        {
            callbackOnReach.call();
            callbackOnReach = null;
        }
    }

    public static TweenNumberComponent addToActor(Actor actor)
    {
        var tween = new TweenNumberComponent();
        actor.addComponent(tween);
        return tween;
    }
}
