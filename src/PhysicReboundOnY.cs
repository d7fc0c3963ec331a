/*
 * Adds a ground bounce to the base physics step. After the actor moves, any sinking below its
 * ground height is mirrored back up and vertical speed is reversed with damping. Once the rebound
 * speed falls under a threshold, the actor is pinned to the ground. The two flags describe only
 * the most recent update.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class PhysicReboundOnY : PhysicComponent
{
    public PhysicReboundOnY()
    {
        reboundForceY = 0.75f;
        reboundForceX = 1;
        vyThresholdToStop = 3;
        isStuckOnGround = false;
        // The ground height is copied from GROUND_Y when the component is built, so a later change
        // to GROUND_Y does not move existing components.
        myGroundY = GROUND_Y;
    }
    
    public override void  update()
    {
        base.update();
        isStuckOnGround = false;
        hasJustRebound = false;
        // Example with ground 380 and threshold 3: py 390 is mirrored to 370. A vy of 8 becomes
        // -6, which is not above -3, so the actor keeps bouncing. A later vy of 3 becomes -2.25,
        // which is above -3, so it sticks with vy 0 at py 380.
        if (actor.py >= myGroundY)
        {
            // The penetration is truncated to an int, so a depth of 10.7 mirrors as 10.
            int penetration = (int)(actor.py - myGroundY);
            actor.py = myGroundY - penetration;
            vx = (vx * reboundForceX);
            vy = (vy * (-reboundForceY));
            hasJustRebound = true;
            if (vy > -vyThresholdToStop)
            {
                isStuckOnGround = true;
                vy = 0;
                actor.py = myGroundY;
            }
        }
    }
    
    public static PhysicReboundOnY addToActor(Actor actor)
    {
        PhysicReboundOnY physicReboundOnY = new PhysicReboundOnY();
        actor.addComponent(physicReboundOnY);
        return physicReboundOnY;
    }
    
    public bool isStuckOnGround = false;
    
    public bool hasJustRebound = false;
    
    public float reboundForceY = 0;
    
    public float reboundForceX = 0;
    
    public float vyThresholdToStop = 0;
    
    public int myGroundY = 0;
    
    [NonSerialized]
    public static int GROUND_Y = 380;
}
