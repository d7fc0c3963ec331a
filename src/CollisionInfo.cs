/*
 * Carries the result of a collision query: the component that was hit and the circles of it that
 * were touched. A shared instance built with no component stands for "no collision".
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class CollisionInfo
{
    public CollisionInfo(ActorComponent pActorComponent)
    {
        collidedWith = new VectorFlash<Circle>();
        actorComponent = pActorComponent;
        // isNull is derived only from the constructor argument, so passing null is how the
        // NULL_COLLISION sentinel is made.
        isNull = pActorComponent == null;
    }
    
    public ActorComponent actorComponent;
    
    [NonSerialized]
    public static CollisionInfo NULL_COLLISION = new CollisionInfo(null);
    
    public VectorFlash<Circle> collidedWith;
    
    public bool isNull = false;
}
