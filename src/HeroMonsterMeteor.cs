/*
 * Switches the toss hero into a meteor dive once it rises above py -4000. The flag is set at once
 * so the trigger fires only one time, dashing is stopped and disabled, and startMeteorMode runs
 * after a wait of 30. The dive pins py to -4000 and removes gravity with a constant vy of 45.
 * stopMeteorMode restores gravity, dash, render logic and the default animation.
 */
using System;

[Serializable]
public class HeroMonsterMeteor : ActorComponent {


	private bool meteorMode;

	private HeroMonsterToss heroToss;


	public override void start() {
		base.start();

		heroToss = actor as HeroMonsterToss;
		meteorMode = false;
	}

	public override void update() {
		base.update();

		if (!this.isMeteoringDown()) {
			if (actor.py < -4000) {
				meteorMode = true;
				heroToss.dashComponent.stopDash();
				heroToss.dashComponent.enabled = false;
				CallbackWaitEffect.addWaitCallFctToActor(actor, startMeteorMode, 30);
			}

		}
	}
	public virtual void startMeteorMode() {
		actor.renderComponent.setAnim(AnimationFactory.ID_MONSTER_METEOR);
		heroToss.physicRebound.gravY = 0;
		heroToss.physicRebound.vy = 45;
		actor.py = -4000;
		heroToss.dashComponent.enabled = false;
		heroToss.renderLogic.enabled = false;
		meteorMode = true;

		JukeBox.playSound(SfxFactory.ID_SFX_WEAPON_AIRSTRIKE);

		JukeBox.playSound(SfxFactory.ID_SFX_METEOR_DOWN_FIRE);
	}

	public virtual void stopMeteorMode() {
		if (!meteorMode) return;

		heroToss.setDefaultGrav();
		heroToss.dashComponent.enabled = true;
		heroToss.renderLogic.enabled = true;
		// setAnim(-1) hands the animation choice back to the render logic.
		heroToss.renderComponent.setAnim(-1);
		meteorMode = false;
	}

	public virtual bool isMeteoringDown() {
		return meteorMode;
	}
	public static HeroMonsterMeteor addToActor(HeroMonsterToss actor) {
		HeroMonsterMeteor c = new HeroMonsterMeteor();
		actor.addComponent(c);
		return c;
	}
}
