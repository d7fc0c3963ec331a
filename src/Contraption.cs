/*
 * Represents the player's contraption in a scene: the constructor registers it with the hero
 * manager and attaches a contraption renderer built from the workshop's selected contraption. It
 * also adds a start-edge effect renderer offset behind it. The load, fire and fireMax calls only
 * forward to the renderer's animation states, and the actor removes itself once it drifts past the
 * camera's left edge.
 */
using System;

[Serializable]
public class Contraption : Actor {
	public ContraptionRenderComponent contraptionRenderComponent;

	public Contraption() : base() {
		MainGame.instance.gameSceneManager.gameScene.heroManager.add(this);

		contraptionRenderComponent = ContraptionRenderComponent.addToActor(this, CameraFlashContainers.instance.enemyVisual, MetaGameProgress.instance.metaWorkShop.metaContraptionUsed);
		this.renderComponent = contraptionRenderComponent;
		RenderComponent effect = RenderComponent.addToActor(this, CameraFlashContainers.instance.enemyVisual, AnimationFactory.ID_FX_START_EDGE);
		// The effect is placed left of the actor by default, and only the CONT_2 model moves it
		// closer, to -300.
		effect.xVisualOffset = -320;
		effect.yVisualOffset = -10;
		contraptionRenderComponent.setIdle();
		renderComponent.animView.controlChildrenTimeLineRecursively = true;
		this.refresh();

		if (contraptionRenderComponent.metaContraption.modelContraption.id == ModelContraptionEnum.CONT_1.id) {
		} else if (contraptionRenderComponent.metaContraption.modelContraption.id == ModelContraptionEnum.CONT_2.id) {

			effect.xVisualOffset = -300;
		}
	}

	public override void update() {
		base.update();

		// The 100-unit margin lets the contraption leave the view fully before it is destroyed.
		if (px < CameraFlash.mainCamera.boundsFOV.left - 100) {
			this.destroy();
		}
	}

	public virtual void load() {
		contraptionRenderComponent.setLoadToLoaded();
	}

	public virtual void fire() {
		contraptionRenderComponent.setFire();
	}

	public virtual void fireMax() {
		contraptionRenderComponent.setFireMax();
	}
}
