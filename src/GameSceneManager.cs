/*
 * Holds at most one active GameScene. When a scene loads it replaces and destroys the previous
 * one, and update forwards the per-frame tick only while that scene is enabled.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class GameSceneManager
{
    public GameSceneManager()
    {
        hasAScene = false;
    }
    
    public virtual void loadScene(GameScene pGameScene)
    {
        // The old scene is destroyed first, then the new one is started and ticked once at once.
        // That first update runs whatever the scene's enabled flag says.
        destroyScene();
        gameScene = pGameScene;
        gameScene.start();
        gameScene.update();
        hasAScene = true;
    }
    
    public virtual void destroyScene()
    {
        if (hasAScene)
        {
            gameScene.destroy();
            hasAScene = false;
        }
        // The animation factory cache is cleared on every call, even when no scene was loaded.
        AnimationManager.factoryCache.ClearCache();
    }
    
    public virtual void update()
    {
        if (hasAScene && gameScene.enabled)
        {
            gameScene.update();
        }
    }
    
    public GameScene gameScene;
    
    public bool hasAScene = false;
}
