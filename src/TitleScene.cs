/*
 * Shows the title backdrop with the hero running along the ground while the camera scrolls at the
 * same speed. kick launches the hero upward and ahead while stopping the camera.
 */
using UnityEngine;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class TitleScene : GameScene
{
	public GameEffect hero;

	public TitleScene() : base()
	{
	}

	public override void start()
	{
		base.start();

		new FxBackground();

		camera.physicComponent = PhysicComponent.addToActor(camera);
		// Camera and hero both move at vx 5, so the hero keeps its place on screen.
		camera.physicComponent.vx = 5;
		camera.physicComponent.gravY = 0;
		camera.px = camera.boundsFOV.width * 0.5f;
		camera.py = (float)(camera.boundsFOV.height * 0.5) - 30;
		camera.boundsMax.y = -3520;
		camera.boundsMax.height = 4000;

		hero = new GameEffect();
		hero.renderComponent = RenderComponent.addToActor(hero, camera.gameVisualContainer.enemyVisual, AnimationFactory.ID_MONSTER_RUN);
		hero.physicComponent = PhysicComponent.addToActor(hero);
		hero.physicComponent.gravY = 0;
		hero.physicComponent.vx = 5;

		// Moving the camera left 200 and the hero right 50 puts the hero 250 further right
		// relative to the camera.
		camera.px -= 200;
		hero.px += 50;
		hero.py = PhysicReboundOnY.GROUND_Y;


		EffectRotate effectRotate = EffectRotate.addToActor(hero);
		// With yDistance 0, the rotate effect sways the hero only horizontally, by 30 units.
		effectRotate.xDistance = 30;
		effectRotate.yDistance = 0;
		effectRotate.speedRotX = 3;
	}

	public virtual void kick()
	{
		FxPowerSmashFx fx = new FxPowerSmashFx(false);
		hero.physicComponent.vy = -20;
		hero.physicComponent.gravY = 0.27f;
		hero.physicComponent.vx = 20;
		hero.renderComponent.setAnim(AnimationFactory.ID_MONSTER_REBOUND2);
		fx.px = hero.px;
		JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
		JukeBox.playSound(SfxFactory.ID_SFX_WEAPON_AIRSTRIKE);
		// With the camera stopped and the hero at vx 20, the hero pulls ahead of the view.
		camera.physicComponent.vx = 0;
		EffectShake.addToActor(CameraFlash.mainCamera, 50, 50);
	}
}
