/*
 * Tests a moving query circle against a list of circles fixed relative to an actor and returns a
 * CollisionInfo. A hit is either a direct overlap or a hit on the movement segment. Circle
 * positions are local offsets that are added to actor.px and actor.py at test time. The static
 * hitOnCollideWithActors runs that test over many components. It then tells each component that
 * was hit who hit it.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class CollisionCircleComponent : CollisionComponent
{
    /// <summary>
    /// Every new component starts with one circle of radius 1 at the actor's origin, and circleCol
    /// keeps a reference to that circle.
    /// </summary>
    public CollisionCircleComponent()
    {
        circles = new VectorFlash<Circle>();
        circleCol = addCircleCollision(0, 0, 1);
    }
    
    public override void  start()
    {
        base.start();
    }
    
    public virtual Circle addCircleCollision(double x, double y, int radius)
    {
        Circle circle = new Circle(x, y, radius);
        circles.push(circle);
        return circle;
    }
    
    /// <summary>
    /// Returns the shared CollisionInfo.NULL_COLLISION when nothing is hit, and only allocates a
    /// new CollisionInfo on the first hit, so several hit circles collect in one result.
    /// </summary>
    public virtual CollisionInfo collideWithCircle(double x, double y, double radius, double vx, double vy)
    {
        // Distances are compared squared. Two circles overlap when the squared centre distance is
        // below the square of the sum of the radii.
        float radiusF = (float)radius;
        CollisionInfo collisionInfo = CollisionInfo.NULL_COLLISION;
        for (int i = 0; i < circles.length; i++)
        {
            Circle circle = circles[i];
            float radiusSumSquared = (float)((circle.radius + radiusF) * (circle.radius + radiusF));
            float centreDistSquared = MyMath.distSquared(x, y, actor.px + circle.x, actor.py + circle.y);
            if (centreDistSquared < radiusSumSquared)
            {
                if (collisionInfo.isNull)
                {
                    collisionInfo = new CollisionInfo(this);
                }
                collisionInfo.collidedWith.push(circle);
            }
            else if (Math.abs((float)vx) >= 0.1f || Math.abs((float)vy) >= 0.1f)
            {
                Line moveLine = Line.toLineTemp(x, y, x + vx, y + vy);
                // Both temps are shared statics. They are filled here and consumed on the next
                // line, before any other call can overwrite them.
                Circle worldCircle = Circle.toCircleTemp(actor.px + circle.x, actor.py + circle.y, circle.radius);
                if (moveLine.intersectWithCircle(worldCircle))
                {
                    if (collisionInfo.isNull)
                    {
                        collisionInfo = new CollisionInfo(this);
                    }
                    collisionInfo.collidedWith.push(circle);
                }
            }
        }
        return collisionInfo;
    }
    
    /// <summary>
    /// Returns the shared EMPTY_LIST when nothing is hit. Callers can compare against it, but must
    /// not push into it, because that would change the result of every later hit-free call.
    /// </summary>
    public static VectorFlash<CollisionInfo> hitOnCollideWithActors(Actor attacker, VectorFlash<CollisionCircleComponent> actors, double x, double y, double radius, double vx, double vy)
    {
        VectorFlash<CollisionInfo> hits = CollisionCircleComponent.EMPTY_LIST;
        for (int i = 0; i < actors.length; i++)
        {
            CollisionCircleComponent collisionCircleComponent = actors[i];
            // Destroyed actors and disabled components are skipped, so they neither collide nor
            // receive onHitByTarget.
            if (collisionCircleComponent.actor.destroyed)
            {
                continue;
            }
            if (!collisionCircleComponent.enabled)
            {
                continue;
            }
            CollisionInfo collisionInfo = collisionCircleComponent.collideWithCircle(x, y, radius, vx, vy);
            if (!collisionInfo.isNull)
            {
                if (hits == CollisionCircleComponent.EMPTY_LIST)
                {
                    hits = new VectorFlash<CollisionInfo>();
                }
                hits.push(collisionInfo);
                collisionCircleComponent.onHitByTarget(attacker);
            }
        }
        return hits;
    }
    
    public static CollisionCircleComponent addToActor(Actor actor)
    {
        CollisionCircleComponent collisionCircleComponent = new CollisionCircleComponent();
        actor.addComponent(collisionCircleComponent);
        return collisionCircleComponent;
    }
    
    public VectorFlash<Circle> circles;
    
    public Circle circleCol;
    
    [NonSerialized]
    public static VectorFlash<CollisionInfo> EMPTY_LIST = new VectorFlash<CollisionInfo>();
}
