/*
 * A ground enemy that runs in from the right of the camera and leaves a smoke trail. Its physics
 * is a ground-rebound component. onHit plays a death animation and turns off collision, which also
 * ends the smoke chain and makes update slow the runner down.
 */
using Array = UnityScript.Lang.Array;
using Boo.Lang.Runtime;
using String = System.String;

[System.Serializable]
public class Runner : Enemy
{
    private PhysicReboundOnY physicRebound;

    public Runner()
    {
        renderComponent.setAnim(AnimationFactory.ID_ENEMY_RUNNER_RUN);

        px = CameraFlash.mainCamera.boundsFOV.right + 100;
        py = PhysicReboundOnY.GROUND_Y + 50;
        renderComponent.yVisualOffset = -50;

        circleColComponent.callbackOnCollision = new Callback(() => onHit());
        circleColComponent.circleCol.radius = 75;

        physicRebound = PhysicReboundOnY.addToActor(this);
        physicRebound.myGroundY = PhysicReboundOnY.GROUND_Y + 50;

        physicComponent = physicRebound;
        physicComponent.gravY = 0;
        // The runner moves at 60% of the hero's speed and never slower than 5: a hero vx of 20
        // gives 12, and 5 gives 5.
        physicComponent.vx = TossGameScene.instanceToss.hero.physicComponent.vx * 0.6f;
        physicComponent.vx = Math.max(physicComponent.vx, 5);
        renderComponent.animView.fps = 30;

        createSmoke();
    }

    void createSmoke()
    {
        // Each puff moves 15 slower than the runner, so it trails behind.
        var smoke = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_RUNNING_SMOKE, (int)(px - 30), (int)(py - 25));
        smoke.physicComponent = PhysicComponent.addToActor(smoke);
        smoke.physicComponent.vx = physicComponent.vx - 15;
        smoke.physicComponent.gravY = 0;

        // Smoke re-schedules itself every 5 wait units only while collision is enabled, so the
        // trail stops after a hit.
        if(collisionComponent.enabled)
            CallbackWaitEffect.addWaitCallFctToActor(this, () => createSmoke(), 5);

    }

    public override void update()
    {
        base.update();

        // After a hit the runner loses 5% of its speed each update.
        if(!collisionComponent.enabled) physicComponent.vx = physicComponent.vx * 0.95f;
    }

    void onHit()
    {
        renderComponent.setAnim(AnimationFactory.ID_ENEMY_RUNNER_DIE);
        renderComponent.animView.isLooping = false;
        collisionComponent.enabled = false;
        JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_DIE_4);

        // A dashing hero triples the dead runner's speed, flinging it forward.
        if(TossGameScene.instanceToss.hero.dashComponent.isDashing)
            physicComponent.vx = physicComponent.vx * 3;
    }
}
