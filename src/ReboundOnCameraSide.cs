/*
 * Keeps an actor inside the camera view horizontally. Walls sit 50 units inside each side of the
 * view and are recomputed on every update so they follow the camera. Crossing a wall reverses the
 * actor's horizontal velocity and clamps its x to the wall. The actor must already have a
 * physicComponent.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class ReboundOnCameraSide : ActorComponent
{
    public ReboundOnCameraSide()
    {
    }
    
    public override void  update()
    {
        base.update();
        int leftWall = (int)(CameraFlash.mainCamera.boundsFOV.left + 50);
        int rightWall = (int)(CameraFlash.mainCamera.boundsFOV.right - 50);
        if (actor.px < leftWall)
        {
            // Reflecting vx and clamping px together stop the actor from staying outside the wall
            // for several frames and flipping back and forth.
            actor.physicComponent.vx = actor.physicComponent.vx * -1;
            actor.px = leftWall;
        }
        if (actor.px > rightWall)
        {
            actor.physicComponent.vx = actor.physicComponent.vx * -1;
            actor.px = rightWall;
        }
    }
    
    public static ReboundOnCameraSide addToActor(Actor actor)
    {
        ReboundOnCameraSide reboundOnCameraSide = new ReboundOnCameraSide();
        actor.addComponent(reboundOnCameraSide);
        return reboundOnCameraSide;
    }
}
