/*
 * Owns the camera and five ActorObjectManagers for enemies, heroes, items, ammo and effects. It
 * drives their lifecycle in a fixed order: start creates them, update ticks the camera and then
 * each manager, and destroy tears them all down. The constructor registers the newest scene in the
 * static instance. GameSceneManager reads enabled to decide whether to tick the scene.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class GameScene
{
    public GameScene()
    {
        enabled = true;
        instance = this;
        allManagers = new VectorFlash<ActorObjectManager>();
        enabled = true;
        destroyed = false;
    }
    
    public virtual void start()
    {
        // The camera is created before the managers and started after them, so camera.start runs
        // once every manager exists.
        camera = new CameraFlash(MainGame.instance);
        enemyManager = createManagers("Enemies");
        heroManager = createManagers("Heroes");
        itemManager = createManagers("items");
        ammoManager = createManagers("ammos");
        fxManager = createManagers("FXs");
        camera.start();
    }
    
    public virtual void update()
    {
        // After destroy, update becomes a no-op, so a late tick cannot reach the destroyed camera
        // or managers.
        if (destroyed)
        {
            return;
        }
        camera.update();
        enemyManager.update();
        heroManager.update();
        itemManager.update();
        ammoManager.update();
        fxManager.update();
    }
    
    public virtual void destroy()
    {
        camera.destroy();
        enemyManager.destroy();
        heroManager.destroy();
        itemManager.destroy();
        ammoManager.destroy();
        fxManager.destroy();
        destroyed = true;
    }
    
    public virtual void pause(bool b)
    {
        // Only sets the flag. Pausing takes effect because GameSceneManager.update skips scenes
        // whose enabled is false.
        enabled = !b;
    }
    
    private ActorObjectManager createManagers(string debugName)
    {
        ActorObjectManager actorObjectManager = new ActorObjectManager();
        actorObjectManager.debugName = debugName;
        // Every manager made here is also kept in allManagers, which is the list refreshAll walks.
        allManagers.push(actorObjectManager);
        return actorObjectManager;
    }
    
    public virtual void refreshAll()
    {
        for (int i = 0; i < allManagers.length; i++)
        {
            allManagers[i].refresh();
        }
    }
    
    public ActorObjectManager enemyManager;
    
    public ActorObjectManager heroManager;
    
    public ActorObjectManager itemManager;
    
    public ActorObjectManager ammoManager;
    
    public ActorObjectManager fxManager;
    
    public VectorFlash<ActorObjectManager> allManagers;
    
    public CameraFlash camera;
    
    public bool enabled = false;
    
    public bool destroyed = false;
    
    [NonSerialized]
    public static GameScene instance;
}
