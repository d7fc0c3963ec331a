/*
 * A minigame creature with random gravity, speed and skin that rolls on the ground, can be dragged
 * by a finger and expires after 600 speed-scaled ticks. Dragging follows one tracked touch; when
 * that finger lifts or is cancelled the creature is released and reported as a choice. When time
 * runs out it is reported as a bad choice, with red flashes warning as the deadline nears.
 */
using System;

[Serializable]
public class HeroMonsterMinigame2 : HeroMonster {
	public PhysicReboundOnY physicRebound;
	public float waitBeforeDie;
	public bool isLeft;

	public int speed = 3;

	private bool isFollowTouch;
	private int fingerId = -1;
	private Point theTouchPos = new Point();

	public HeroMonsterMinigame2() : base() {

		isFollowTouch = false;
		physicRebound = PhysicReboundOnY.addToActor(this);
		physicRebound.reboundForceY = 0.5f;
		physicRebound.gravY = 0.1f + Math.random() * 0.2f;
		// Casting 2 plus a value in [0, 2) gives a speed of 2 or 3.
		speed = (int)(2 + Math.random() * 2);
		physicComponent = physicRebound;
		waitBeforeDie = 600;

		isLeft = Math.random() < 0.5f;

		refresh();
	}

	public override void refresh() {
		base.refresh();

		// isLeft picks the skin: the default animations when true, the minigame skin otherwise.
		if (!isLeft) {
			renderLogic.setMinigame2Skin();
		} else {
			renderLogic.setDefaultAnim();
		}

		renderComponent.setAnim(renderLogic.monsterIdle);
	}

	public override void update() {
		base.update();

		if (isFollowTouch) {
			bool stillTouching = false;
			for (int i = 0; i < UnityEngine.Input.touches.Length; i++) {
				if (UnityEngine.Input.touches[i].fingerId == fingerId) {
					Utils.touchToPoint(UnityEngine.Input.touches[i], theTouchPos);
					theTouchPos = CameraFlash.mainCamera.getPointInWorld(theTouchPos, theTouchPos);
					this.px = theTouchPos.x;
					this.py = theTouchPos.y;
					stillTouching = UnityEngine.Input.touches[i].phase != UnityEngine.TouchPhase.Ended
						&& UnityEngine.Input.touches[i].phase != UnityEngine.TouchPhase.Canceled;
					break;
				}
			}
			// The touch counts as gone if the tracked finger is absent or its phase is Ended or
			// Canceled, and the rest of the update is skipped.
			if (!stillTouching) {
				releaseWithTouch();
				(GameScene.instance as MiniGame2).triggerChoice(this);
				return;
			}
		}

		if (physicRebound.isStuckOnGround) {
			if (physicRebound.vx < 0) {
				// On the ground vx eases 10% per update toward speed in its current direction: vx
				// -1 with speed 3 becomes -1.2.
				physicRebound.vx += (-speed - physicRebound.vx) * 0.1f;
			} else {
				physicRebound.vx += (speed - physicRebound.vx) * 0.1f;
			}
		} else if (physicRebound.hasJustRebound) {

			renderLogic.setAnimRandomHit();
			renderLogic.setRotationTorque(1);
			EffectFadeOut.addToActor(this, 10, 0xFFFFFF);
			JukeBox.playSound(SfxFactory.ID_SFX_ENTER_BLOB);

		}

		waitBeforeDie -= GameSpeed.getSpeed();
		if (waitBeforeDie < 0) {
			(GameScene.instance as MiniGame2).triggerBadChoice(this);
		} else if (waitBeforeDie < 50) {
			// The modulo matches only exact multiples: at speed 1 the flashes fall at 150, 120, 90
			// and 60, then every 5 from 45 down to 0.
			if (waitBeforeDie % 5 == 0) {
				EffectFadeOut.addToActor(this, 5, 0xFF0000);
			}
		} else if (waitBeforeDie < 180) {
			if (waitBeforeDie % 30 == 0) {
				EffectFadeOut.addToActor(this, 20, 0xFF0000);
			}
		}
	}

	public virtual void grab() {
		physicComponent.enabled = false;
		physicComponent.vx = 0;
		physicComponent.vy = 0;
		renderComponent.setAnim(renderLogic.monsterGoingDown);
	}
	public virtual void release() {
		physicComponent.enabled = true;
	}
	public virtual void grabWithTouch(UnityEngine.Touch t) {
		this.grab();

		// The finger id is stored so that update follows this touch among several.
		this.fingerId = t.fingerId;
		this.isFollowTouch = true;
	}
	public virtual void releaseWithTouch() {
		this.release();

		this.isFollowTouch = false;
	}
}
