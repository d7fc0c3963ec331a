/*
 * A still ground enemy drawn in the front layer, placed just right of the camera view. A hit plays
 * its open animation once, turns off collision and plays a sound.
 */
using System;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class Vine : Enemy
{
    public Vine()
    {
        renderComponent.setAnim(AnimationFactory.ID_ENEMY_VINE_IDLE);

		renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.foreFxVisual);

        px = CameraFlash.mainCamera.boundsFOV.right + 100;
        py = PhysicReboundOnY.GROUND_Y + 80;
        renderComponent.yVisualOffset = -50;

        circleColComponent.callbackOnCollision = new Callback(() => onHit());
        // A radius of 100 is smaller than the robot's 300 and larger than the runner's 75.
        circleColComponent.circleCol.radius = 100;
    }

    void onHit()
    {
        renderComponent.setAnim(AnimationFactory.ID_ENEMY_VINE_OPEN);
        renderComponent.animView.isLooping = false;
        // Collision is turned off so the vine reacts only once.
        collisionComponent.enabled = false;
        JukeBox.playSound(SfxFactory.ID_SFX_ENTER_VINE);
    }
}
