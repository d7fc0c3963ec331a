/*
 * Manages a group of clouds whose vertical speed follows a falling factor. It registers with the
 * scene's effect manager so update runs each tick. While falling is simulated, _prct climbs to 1
 * and drives both a constant camera shake and the clouds' vertical speed. When falling stops,
 * _prct halves toward 0 each update.
 */
using System;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

[Serializable]
public class FxCloudGroup : Actor
{
    public VectorFlash<FxCloud> allClouds;
    private bool _simulateFalling;
    private EffectShakeConstant _shakeEffect;
    private double _prct;

    public FxCloudGroup()
    {
        allClouds = new VectorFlash<FxCloud>();
        GameScene.instance.fxManager.add(this);
    }

    public override void update()
    {
        if(_simulateFalling)
        {
            // The factor rises 0.025 per update and is capped at 1, so it takes 40 updates to
            // reach full force, when the shake reaches 3 on each axis.
            _prct = _prct + 0.025f;
            if(!(_prct <= 1)) _prct = 1;
            _shakeEffect.shakeForceX = (float)(_prct * 3);
            _shakeEffect.shakeForceY = (float)(_prct * 3);
        }
        else
            _prct = _prct + (0 - _prct) * 0.5f;
        setVyOfClouds(_prct);
    }

    public virtual FxCloud createCloud()
    {
        var cloud = new FxCloud();
        cloud.px = CameraFlash.mainCamera.getRandomXInBounds();
        cloud.py = CameraFlash.mainCamera.getRandomYInBounds();

        // A cloud placed below y 0 is moved up by the camera view height, so it starts higher up.
        if(!(cloud.py <= 0))
            cloud.py = cloud.py - CameraFlash.mainCamera.boundsFOV.height;
        allClouds.push(cloud);
        return cloud;
    }

    public virtual void setStage(ModelStage model)
    {
        for(int i = 0; i < allClouds.length; i++)
        {
            FxCloud cloud = allClouds[i];
            cloud.modelStage = model;
            cloud.refresh();
        }
    }

    /// <summary>
    /// Calling this with false requires an earlier call with true, because it removes the shake
    /// made then. Disabling swaps the constant shake for one shake of 3 on each axis. Either way,
    /// clouds stop spawning on the right.
    /// </summary>
    public virtual void simulateFalling(bool enable)
    {
        _simulateFalling = enable;

        if(enable)
            _shakeEffect = EffectShakeConstant.addToActor(CameraFlash.mainCamera, 0, 0);
        else
        {
            _shakeEffect.destroyAndRemoveFromActor();
            _shakeEffect = EffectShake.addToActor(CameraFlash.mainCamera, 3, 3);
        }

        for(int i = 0; i < allClouds.length; i++)
        {
            FxCloud cloud = allClouds[i];
            cloud.spawnRight = false;
        }
    }

    public virtual void setVyOfClouds(double prct)
    {
        for(int i = 0; i < allClouds.length; i++)
        {
            FxCloud cloud = allClouds[i];
            // Vertical speed is tied to each cloud's horizontal speed: at _prct 1 and vx 2, vy
            // becomes 14. At _prct 0 the clouds move only horizontally.
            cloud.physicComponent.vy = (float)(prct * cloud.physicComponent.vx * 7);
        }
    }
}
