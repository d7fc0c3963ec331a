/*
 * Builds the base hero monster: it registers with the hero manager, then adds an idle renderer on
 * the hero layer, the render logic and a circular collider.
 */
using System;

[Serializable]
public class HeroMonster : Actor {
	public HeroMonsterRendererLogic renderLogic;

	public HeroMonster() : base() {
		MainGame.instance.gameSceneManager.gameScene.heroManager.add(this);

		renderComponent = RenderComponent.addToActor(this, CameraFlashContainers.instance.heroVisual, AnimationFactory.ID_MONSTER_IDLE);

		renderLogic = HeroMonsterRendererLogic.addToActor(this);

		collisionComponent = CollisionCircleComponent.addToActor(this);
	}
	public override void update() {
		base.update();
	}
}
