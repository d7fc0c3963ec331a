/*
 * Runs the hero's dash as a one-dimensional progress value from 0 to 1 that offsets the sprite
 * horizontally. Pressing on the right half of the screen starts a dash, which disables render
 * logic and so blocks another dash until late in the current one. Each update advances progress,
 * scaled by game speed unless that is turned off. goBack reverses an early dash and doubles its
 * speed, and stopDash resets everything.
 */
using System;

[Serializable]
public class HeroMonsterDashComponent : ActorComponent {

	public HeroMonster heroMonster;

	public bool isDashing;

	public float speedDash;
	private double prctDash;

	public bool canDash;

	public bool relatedToGameSpeed;

	public HeroMonsterDashComponent() {
		speedDash = 0.025f;

		canDash = true;

		relatedToGameSpeed = true;
	}

	public override void update() {
		base.update();

		bool mousePressedAndRightPart = (canDash && heroMonster.renderLogic.enabled &&
			KeyManager.IsMousePressed() && KeyManager.GetMousePos().x > UnityEngine.Screen.width * 0.5f);
		if (mousePressedAndRightPart) {
			dash();
		} else if (isDashing) {
			prctDash += speedDash * (relatedToGameSpeed ? GameSpeed.getSpeed() : 1);
			const float offsetDash = 400;
			float prct125;
			// The first 1/8 eases out to 400: at prctDash 0.0625, prct125 is 0.5 and the offset is
			// 100. The rest eases back, so prctDash 0.5625 gives prct125 0.5 and an offset of 300.
			if (prctDash < 0.125f) {
				prct125 = (float)(prctDash / 0.125f);
				heroMonster.renderComponent.xVisualOffset = offsetDash * (prct125 * prct125);
			} else if (prctDash < 1) {
				prct125 = (float)((prctDash - 0.125f) / 0.875f);
				heroMonster.renderComponent.xVisualOffset = offsetDash * (1 - (prct125 * prct125));
				// Render logic is re-enabled at 0.8 so that input and normal rendering resume
				// before the dash ends.
				if (prctDash > 0.8f) {
					heroMonster.renderLogic.enabled = true;
				}
			} else {
				if (prctDash >= 1) {
					heroMonster.renderComponent.xVisualOffset = 0;
					isDashing = false;
					heroMonster.renderLogic.enabled = true;

					heroMonster.renderComponent.setAnim(AnimationFactory.ID_MONSTER_IDLE);
				}
			}
		}
	}
	public virtual void goBack() {
		if (!isDashing) return;


		if (prctDash < 0.25f) {
			// Mirrors forward progress into the return phase: prctDash 0.1 becomes
			// 0.15/0.25*0.75+0.25 = 0.7.
			prctDash = (0.25f - prctDash) / 0.25f * 0.75f + 0.25f;
		}
		speedDash *= 2;
	}
	public virtual void stopDash() {
		heroMonster.renderComponent.xVisualOffset = 0;
		isDashing = false;
		prctDash = 0;
		heroMonster.renderLogic.enabled = true;
	}

	private void dash() {
		heroMonster.renderLogic.enabled = false;
		heroMonster.renderComponent.setAnim(AnimationFactory.ID_MONSTER_DASH);
		isDashing = true;
		prctDash = 0;
		SfxFactory.playRandomWoosh();
		speedDash = 0.025f;
	}
	public virtual bool isGoingForward {
		get {
			return prctDash < 0.25f;
		}
	}
	public static HeroMonsterDashComponent addToActor(HeroMonster actor) {
		HeroMonsterDashComponent component = new HeroMonsterDashComponent();
		actor.addComponent(component);
		component.heroMonster = actor;
		return component;
	}
}
