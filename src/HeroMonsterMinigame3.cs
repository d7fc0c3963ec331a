/*
 * A falling minigame creature driven by plain physics. A tutorial creature stops just above the
 * ground and opens the tutorial once. Reaching the ground counts as bad, and the creature is
 * clamped there and destroyed. Passing 50 units beyond the camera's right edge counts as good.
 */
using System;

[Serializable]
public class HeroMonsterMinigame3 : HeroMonster {
	public bool isCrashed;
	public bool isTutoGuy;

	public HeroMonsterMinigame3() : base() {

		physicComponent = PhysicComponent.addToActor(this);

		isCrashed = false;
	}

	public override void update() {
		base.update();
		if (!isCrashed) {
			if (isTutoGuy && py > (PhysicReboundOnY.GROUND_Y - 100)) {
				physicComponent.enabled = false;
				(GameScene.instance as MiniGame3).showTuto();
				// Clearing the flag makes the tutorial show only one time.
				isTutoGuy = false;
			}
			if (py > PhysicReboundOnY.GROUND_Y) {
				isCrashed = true;
				physicComponent.enabled = false;
				py = PhysicReboundOnY.GROUND_Y;

				renderLogic.enabled = false;

				(GameScene.instance as MiniGame3).triggerBad(this);
				this.destroy();
			}
			if (px > CameraFlash.mainCamera.boundsFOV.right + 50) {
				(GameScene.instance as MiniGame3).triggerGood(this);
			}
		}
	}
}
