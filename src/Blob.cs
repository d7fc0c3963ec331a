/*
 * Defines a ground enemy that spawns just past the right edge of the view and, when touched, plays
 * a splash animation, goes back to idle and fades halfway.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Blob : Enemy
{
	public Blob()
	{
		renderComponent.setAnim(AnimationFactory.ID_ENEMY_BLOB_IDLE);
		renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.foreFxVisual);
		px = CameraFlash.mainCamera.boundsFOV.right + 100;
		py = PhysicReboundOnY.GROUND_Y;
		circleColComponent.callbackOnCollision = new Callback(onHit, this);
		circleColComponent.circleCol.radius = 100;
	}

	public virtual void onHit()
	{
		renderComponent.setAnim(AnimationFactory.ID_ENEMY_BLOB_SPLASHIN);
		// The idle animation is restored once the splash animation ends.
		renderComponent.animView.addEndCallback(new Callback(renderComponent.setAnim, renderComponent, new int[] { AnimationFactory.ID_ENEMY_BLOB_IDLE }));
		// Disabling collision means the splash can happen only once per blob.
		collisionComponent.enabled = false;
		EffectFadeOut effectFadeOut = EffectFadeOut.addToActor(this, 50, 16777215);
		effectFadeOut.prct = 0.5f;
		JukeBox.playSound(SfxFactory.ID_SFX_ENTER_BLOB_2);
	}
}
