/*
 * Tutorial slow-motion for the first dash. While the hero moves toward larger py below -3000, it
 * scans currency and flyer actors by ascending x. It slows the game on the first one found 200 to
 * 500 units ahead and within 50 vertically. The slow motion ends when that target leaves the
 * window or the hero dashes. A dash also records that the player has dashed. Once that record
 * exists or the meteor runs, the component removes itself.
 */
using System;

[Serializable]
public class HeroMonsterDashTuto : ActorComponent {
	private HeroMonsterToss hero;

	private Actor bagCashAimed;
	public bool isSlowMo;

	public override void start() {
		base.start();
		hero = actor as HeroMonsterToss;
		isSlowMo = false;
	}
	public override void update() {
		base.update();

		if (isSlowMo) {
			if (!isCloseEnough(bagCashAimed)) {
				stopSlowMo();
			}
			if (hero.dashComponent.isDashing) {
				stopSlowMo();
				MetaGameProgress.instance.metaTossGame.everDidADash = true;
			}
		} else if (
				!MetaGameProgress.instance.metaTossGame.everDidADash
				&& !hero.meteorComponent.isMeteoringDown()) {
			if (actor.physicComponent.vy > 0
				&& actor.py > -3000) {
				// Both actor types are merged into one list and sorted by x, so the nearest target
				// ahead wins.
				UnityScript.Lang.Array bags = TossGameScene.instanceToss.enemyManager.appendAllInstanceOf(typeof(FlyingCurrency), new UnityScript.Lang.Array());
				bags = TossGameScene.instanceToss.enemyManager.appendAllInstanceOf(typeof(Flyer), bags);
				bags.sort((a, b) => sortX((Actor)a, (Actor)b));
				for (int i = 0; i < bags.length; i++) {
					Actor bagCash = (Actor)bags[i];
					if (isCloseEnough(bagCash)) {
						startSlowMo(bagCash);
						break;
					}
				}
			}
		} else {
			destroyAndRemoveFromActor();
		}
	}
	private int sortX(Actor a, Actor b) {
		return a.px < b.px ? -1 : (a.px > b.px ? 1 : 0);
	}
	private bool isCloseEnough(Actor bagCash) {
		return bagCash.px >= actor.px + 200
				&& bagCash.px <= actor.px + 500
				&& Math.abs(bagCash.py - actor.py) < 50;
	}
	private void startSlowMo(Actor bagCash) {
		bagCashAimed = bagCash;

		// Collision is turned off during slow motion and restored in stopSlowMo.
		hero.collisionComponent.enabled = false;

		isSlowMo = true;
		// Game speed drops to 0.01 while the flash ignores game speed, so the flash still plays at
		// normal pace.
		GameSpeed.speed = 0.01f;
		TossGameScene.instanceToss.ui.dashTuto.visible = true;
		TossGameScene.instanceToss.ui.dashTuto.play();
		TossGameScene.instanceToss.ui.dashTuto.x = bagCash.renderComponent.getXRelativeToScreen();
		TossGameScene.instanceToss.ui.dashTuto.y = bagCash.renderComponent.getYRelativeToScreen();

		JukeBox.currentMusicComponent.fadeTo(0.5, 60);

		JukeBox.playSound(SfxFactory.ID_SFX_HEART);
		JukeBox.playSound(SfxFactory.ID_SFX_HEART);

		EffectFlashColor flash = EffectFlashColor.create(0xFFFFFF, 30);
		flash.useGameSpeed = false;
	}
	private void stopSlowMo() {
		hero.collisionComponent.enabled = true;

		TossGameScene.instanceToss.ui.dashTuto.visible = false;
		TossGameScene.instanceToss.ui.dashTuto.stop();

		GameSpeed.speed = 1.0f;
		isSlowMo = false;

		JukeBox.currentMusicComponent.fadeTo(1, 60);
	}
	public static HeroMonsterDashTuto addToActor(HeroMonsterToss actor) {
		HeroMonsterDashTuto c = new HeroMonsterDashTuto();
		actor.addComponent(c);
		return c;
	}
}
