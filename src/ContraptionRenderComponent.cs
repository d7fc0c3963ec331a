/*
 * Drives a contraption's animations from its progress data, picking the model's anim ids for idle,
 * load, fire and max fire. It registers per-frame sounds and callbacks, and spawns blast and
 * thunder effects at model-specific positions. Refresh recomputes the visual offsets for the
 * model, then sets the power, smash and precision child clips to the frame matching each stat's
 * current level. Loading chains into the loaded state through an end-of-animation callback.
 */
using System;

[Serializable]
public class ContraptionRenderComponent : RenderComponent {
	public MetaContraptionProgress metaContraption;

	/// <summary>
	/// Shared scratch list reused by setVisibleChild, so it is emptied before each use rather than
	/// reallocated.
	/// </summary>
	public static UnityScript.Lang.Array tempArray = new UnityScript.Lang.Array();
	public static UnityScript.Lang.Array MONSTER_IDLE = new UnityScript.Lang.Array(
		typeof(ASSETMONSTER_IDLE_1),
		typeof(ASSETMONSTER_IDLE_2),
		typeof(ASSETMONSTER_IDLE_3),
		typeof(ASSETMONSTER_IDLE_4),
		typeof(ASSETMONSTER_IDLE_5)
	);
	public static UnityScript.Lang.Array MONSTER_GOINGDOWN = new UnityScript.Lang.Array(
		typeof(ASSETMONSTER_GOINGDOWN_3),
		typeof(ASSETMONSTER_GOINGDOWN_4)
	);
	/// <summary>
	/// The idle monster asset types plus the two extra asset types, hidden together by
	/// setMonsterInvisible.
	/// </summary>
	public static UnityScript.Lang.Array ASSET_TOHIDE = MONSTER_IDLE.concat(new Type[] { typeof(ASSETMONTICULE_1), typeof(ASSETMONTICULE_2) });

	public ContraptionRenderComponent(DisplayObjectContainer parent) : base(parent) {
	}

	public virtual void setIdle() {
		setAnim(metaContraption.modelContraption.idleAnimId);
		refresh();
	}
	public virtual void setLoadToLoaded() {
		setAnim(metaContraption.modelContraption.loadAnimId);
		// When the load animation ends, the callback switches to the loaded animation.
		animView.addEndCallback(new Callback(new ActionCallable(setLoaded), this, null));


		playSoundLoaded();

		refresh();
	}
	public virtual void setLoaded() {
		setAnim(metaContraption.modelContraption.loadedAnimId);

		refresh();
	}
	public virtual void setFire() {
		setAnim(metaContraption.modelContraption.fireAnimId);
		animView.isLooping = false;

		if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_3.id) {
			// For CONT_3 the blast effect appears on frame 2 of the fire animation.
			animView.addCallbackOnFrame(new Callback(new ActionCallable(showBlastCanon3), this, null), 2);
		}
		playSoundFire();

		refresh();
	}
	private void showBlastCanon3() {
		// The blast sits 46 units right of and 41 above the actor, shifted by the current visual
		// offsets, then is tilted by -17.
		GameEffect effect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_CANNON_BLAST, (int)(actor.px + 46 + xVisualOffset), (int)(actor.py - 41 + yVisualOffset));
		effect.renderComponent.animView.rotation = -17;
	}
	public virtual void setFireMax() {
		setAnim(metaContraption.modelContraption.fireMaxAnimId);
		animView.isLooping = false;
		// Callbacks on the max-fire timeline: refresh at frame 64, the CONT_3 blast at frame 66
		// and the fire sounds at frame 95. The load and charge-up sounds and the thunder effect
		// start at once.
		animView.addCallbackOnFrame(new Callback(new ActionCallable(playSoundFire), this, null), 95);
		animView.addCallbackOnFrame(new Callback(new ActionCallable(refresh), this, null), 64);
		if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_3.id) {
			animView.addCallbackOnFrame(new Callback(new ActionCallable(showBlastCanon3), this, null), 66);
		}
		JukeBox.playSound(SfxFactory.ID_SFX_CANON_5_LOAD_2);
		JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_CHARGE_UP);
		showfxThunderNess();


		refresh();
	}
	private void showfxThunderNess() {
		// The effect starts at the actor plus the visual offsets, then gets a per-model nudge.
		// CONT_3 and CONT_4 are moved onto the foreground effect layer, and CONT_4 is also tinted.
		GameEffectPlayOnce effect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_THUNDERNESS, (int)(actor.px + xVisualOffset), (int)(actor.py + yVisualOffset));
		effect.renderComponent.animView.fps = 36;
		effect.renderComponent.animView.controlChildrenTimeLineRecursively = true;
		if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_1.id) {
			effect.px += -156;
			effect.py += -2;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_2.id) {
			effect.px += 42;
			effect.py += 11;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_3.id) {
			effect.px += 98;
			effect.py += -65;
			effect.renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.foreFxVisual);
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_4.id) {
			effect.px += 128;
			effect.py += 23;
			Utils.SetColor(effect.renderComponent.animView.anim, 0xFEE7B3);
			effect.renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.foreFxVisual);
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_5.id) {
			effect.px += 178;
			effect.py += -39;
		}
	}
	public override void update() {
		base.update();

		// Only during the CONT_5 load animation are the stat clips re-synced every frame rather
		// than only on refresh.
		if (animView.animId == AnimationFactory.ID_CONTRAPTION_5_LOAD) {
			refreshAssetFrame();
		}
	}
	public override void refresh() {
		// Offsets are recomputed before base.refresh runs, and the stat frames are applied after
		// it.
		refreshPos();

		base.refresh();

		refreshAssetFrame();
	}
	private void refreshAssetFrame() {
		// Each stat's level selects the frame of its asset clips, so upgrades show on the model.
		animView.setChildToFrame(metaContraption.metaStatsPower.modelStats.assetsClasses, metaContraption.metaStatsPower.lvl.crntLevel);
		animView.setChildToFrame(metaContraption.metaStatsSmash.modelStats.assetsClasses, metaContraption.metaStatsSmash.lvl.crntLevel);
		animView.setChildToFrame(metaContraption.metaStatsPrecision.modelStats.assetsClasses, metaContraption.metaStatsPrecision.lvl.crntLevel);
	}
	private void refreshPos() {
		// Base offset is (0, -127), then adjusted per model; for example CONT_3 gives (0, -77) and
		// CONT_4 gives (-20, -127).
		xVisualOffset = 0;
		yVisualOffset = -127;
		if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_1.id) {
			xVisualOffset = 20;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_2.id) {
			xVisualOffset = 22;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_3.id) {
			yVisualOffset += 50;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_4.id) {
			xVisualOffset = -20;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_5.id) {
			yVisualOffset += -20;
		}
	}

	private void playSoundLoaded() {
		if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_1.id) {
			// Sounds are tied to animation frames, here frames 2 and 20 of the load animation.
			animView.registerSound(2, SfxFactory.ID_SFX_CANON_1_LOAD_1);
			animView.registerSound(20, SfxFactory.ID_SFX_CANON_1_LOAD_2);
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_2.id) {
			animView.registerSound(2, SfxFactory.ID_SFX_CANON_1_LOAD_1);
			animView.registerSound(20, SfxFactory.ID_SFX_CANON_1_LOAD_2);
			xVisualOffset = 30;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_3.id) {
			animView.registerSound(2, SfxFactory.ID_SFX_CANON_3_LOAD_2);

			yVisualOffset += 50;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_4.id) {
			animView.registerSound(2, SfxFactory.ID_SFX_CANON_4_LOAD_2);
			xVisualOffset = -20;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_5.id) {
			animView.registerSound(2, SfxFactory.ID_SFX_CANON_5_LOAD_2);
		}
	}
	private void playSoundFire() {
		if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_1.id) {
			animView.registerSound(4, SfxFactory.ID_SFX_UI_MEGAPUNCH_01);
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_2.id) {
			animView.registerSound(4, SfxFactory.ID_SFX_UI_MEGAPUNCH_01);
			xVisualOffset = 30;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_3.id) {
			animView.registerSound(2, SfxFactory.ID_SFX_CANON_3_FIRE);
			yVisualOffset += 50;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_4.id) {
			animView.registerSound(2, SfxFactory.ID_SFX_CANON_4_FIRE);
			xVisualOffset = -20;
		} else if (metaContraption.modelContraption.id == ModelContraptionEnum.CONT_5.id) {
			animView.registerSound(2, SfxFactory.ID_SFX_CANON_5_FIRE);
		}
	}

	public override void setAnim(int animId) {
		base.setAnim(animId);

		// Every animation set through this component runs at 36 fps, overriding whatever the base
		// setAnim chose.
		animView.fps = 36;
	}
	public virtual void setMonsterInvisible() {
		setVisibleChild(ASSET_TOHIDE, false);
	}
	public virtual void setVisibleChild(UnityScript.Lang.Array classes, bool visible) {
		while (tempArray.length > 0) tempArray.pop();
		tempArray = FlashAnimationView.getChildOfClassesRecur(animView.anim, classes, tempArray);
		for (int i = 0; i < tempArray.length; i++) {
			MovieClip mc = tempArray[i] as MovieClip;
			mc.visible = visible;
		}
	}

	public static ContraptionRenderComponent addToActor(Actor actor,
		DisplayObjectContainer parentVisual,
		MetaContraptionProgress metaContraption
	) {
		ContraptionRenderComponent renderComponent = new ContraptionRenderComponent(parentVisual);
		// metaContraption must be set before any set* call, since each one reads the model from
		// it.
		renderComponent.metaContraption = metaContraption;
		actor.addComponent(renderComponent);
		return renderComponent;
	}

	/// <summary>
	/// Wraps a plain Action so it can be passed where Callback expects a Boo ICallable; it ignores
	/// arguments and returns null.
	/// </summary>
	private sealed class ActionCallable : Boo.Lang.ICallable {
		private readonly Action action;

		public ActionCallable(Action action) {
			this.action = action;
		}

		public object Call(object[] args) {
			action();
			return null;
		}
	}
}
