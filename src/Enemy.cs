/*
 * Base for enemies. The constructor registers each one with the scene's enemy manager and gives it
 * a render component and a circle collider. That collider is also listed in the shared static
 * allCollision, and destroy takes it out again.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Enemy : Actor
{
    [NonSerialized]
    public static VectorFlash<CollisionCircleComponent> allCollision = new VectorFlash<CollisionCircleComponent>();
    public CollisionCircleComponent circleColComponent;
    public bool destroyWhenOOB;

    public Enemy() : base()
    {
        MainGame.instance.gameSceneManager.gameScene.enemyManager.add(this);
        renderComponent = RenderComponent.addToActor(this, CameraFlashContainers.instance.ammoVisual, -1);

        circleColComponent = CollisionCircleComponent.addToActor(this);
        collisionComponent = circleColComponent;
        allCollision.push(circleColComponent);
        destroyWhenOOB = true;
    }

    public override void update()
    {
        base.update();

        // Off-screen cleanup removes an enemy more than 100 left of the view or more than 2500
        // right of it; subclasses can turn this off.
        if (destroyWhenOOB)
            if (px < CameraFlash.mainCamera.boundsFOV.left - 100)
                destroy();
            else if (px > CameraFlash.mainCamera.boundsFOV.right + 2500)
                destroy();  
    }

    public override void destroy()
    {
        base.destroy();

        for (int i = 0; i < allCollision.length; i++)
            if (allCollision[i]==collisionComponent)
                allCollision.splice(i, 1);
    }
}
