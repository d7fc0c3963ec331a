/*
 * Produces the hero's ground slide after a toss ends on land. startSliding switches the hero to
 * its stuck-on-ground pose, eases the camera and starts flying debris. While isSliding holds,
 * update drops a ground rock effect every time the hero passes 40 units beyond the last one.
 * createRock keeps rescheduling itself on the actor until stopSliding clears isSliding, which also
 * zeroes the rebound vx and plays a face-down pose with a fade.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class HeroMonsterTossSlidingComponent : ActorComponent
{
	private HeroMonsterToss heroMonster;
	public bool isSliding;
	/// <summary>
	/// Hero px where the last ground rock was placed; reset by startSliding and by each new rock.
	/// </summary>
	private int startX;
	private int stepBetweenNewRock;
	/// <summary>
	/// Flips after each ground rock, so the rock's front art alternates its mirroring.
	/// </summary>
	private bool scaleLeftLastTime;

	public HeroMonsterTossSlidingComponent(HeroMonsterToss pHeroMonster)
	{
		stepBetweenNewRock = 40;
		heroMonster = pHeroMonster;
	}

	public override void update()
	{
		base.update();

		// A rock is placed once the hero is more than 40 past startX; moving backward never
		// triggers one.
		if (isSliding && !(actor.px - startX <= stepBetweenNewRock))
		{
			createRockGround();
			startX = (int)actor.px;
		}
	}

	void createRockGround()
	{
		// Slides faster than vx 10 use the rock art without back; slower ones use the slide art.
		int id = actor.physicComponent.vx > 10 ? AnimationFactory.ID_FX_ROCK_GROUND_WITHOUT_BACK : AnimationFactory.ID_FX_ROCK_GROUND_SLIDE;
		GameEffect rock = GameEffect.createLoopFx(CameraFlashContainers.instance.foreFxVisual, id, (int)(actor.px + actor.renderComponent.xVisualOffset), PhysicReboundOnY.GROUND_Y);
		rock.renderComponent.animView.sendToBack();
		// Size grows with speed as 0.8 × (vx/40 + 0.5): vx 0 gives 0.4, vx 20 gives 0.8 and vx 40
		// gives 1.2.
		rock.renderComponent.animView.scaleX = 0.8f * (actor.physicComponent.vx / 20f * 0.5f + 0.5f);
		rock.renderComponent.animView.scaleY = rock.renderComponent.animView.scaleX;
		rock.renderComponent.animView.fps = 30 + Math.random() * 30;
		rock.renderComponent.animView.isLooping = false;
		rock.renderComponent.animView.cacheAsBmpOnLastFrame();

		MovieClip frontMc = rock.renderComponent.animView.anim.getChildByName("front") as MovieClip;

		//random rock
		DisplayObject rockFront = frontMc.getChildByName("front");
		// Only the inner "front" child is mirrored; when it is absent, the alternation toggle
		// stays as it was.
		if (rockFront != null)
		{
			rockFront.scaleX = rockFront.scaleX * (scaleLeftLastTime ? 1 : -1);
			scaleLeftLastTime = !scaleLeftLastTime;
		}
		rock.renderComponent.xVisualOffset = 35;
		rock.renderComponent.yVisualOffset = 35;

		EffectShake.addToActor(rock, 10, 0);
		LogicDestroyOutsideOfBounds.addToActor(rock);
	}

	/// <summary>
	/// Same setup as createRockGround, but with fixed scale 0.6, 30 fps and x offset 15.
	/// </summary>
	void createFirstRockGround()
	{
		int id = AnimationFactory.ID_FX_ROCK_GROUND_WITHOUT_BACK;
		GameEffect rock = GameEffect.createLoopFx(CameraFlashContainers.instance.foreFxVisual, id, (int)(actor.px + actor.renderComponent.xVisualOffset), PhysicReboundOnY.GROUND_Y);
		rock.renderComponent.animView.sendToBack();
		rock.renderComponent.animView.scaleX = 0.6f;
		rock.renderComponent.animView.scaleY = rock.renderComponent.animView.scaleX;
		rock.renderComponent.animView.fps = 30;
		rock.renderComponent.animView.isLooping = false;
		rock.renderComponent.animView.cacheAsBmpOnLastFrame();

		MovieClip frontMc = rock.renderComponent.animView.anim.getChildByName("front") as MovieClip;

		//random rock
		DisplayObject rockFront = frontMc.getChildByName("front");
		if (rockFront != null)
		{
			rockFront.scaleX = rockFront.scaleX * (scaleLeftLastTime ? 1 : -1);
			scaleLeftLastTime = !scaleLeftLastTime;
		}
		rock.renderComponent.xVisualOffset = 15;
		rock.renderComponent.yVisualOffset = 35;

		EffectShake.addToActor(rock, 10, 0);
		LogicDestroyOutsideOfBounds.addToActor(rock);
	}

	public virtual void stopSliding()
	{
		actor.renderComponent.setAnim(AnimationFactory.ID_MONSTER_FACEDOWN);
		actor.renderComponent.animView.isLooping = false;
		EffectFadeOut fade = EffectFadeOut.addToActor(actor, 5, 0xFFFFFF);
		fade.prct = 0.5f;

		isSliding = false;
		heroMonster.physicRebound.vx = 0;
	}

	public virtual void startSliding()
	{
		isSliding = true;

		// Two calls start two separate debris chains, each rescheduling itself until isSliding
		// turns false.
		createRock();
		createRock();

		//camera
		heroMonster.tossGameScene.cameraLogic.tweenOffsetX.@goto = actor.renderComponent.xVisualOffset;
		// With the offset target set to the hero's visual offset, the camera eases toward it.
		heroMonster.tossGameScene.cameraLogic.tweenOffsetX.ease = 1.5f;
		heroMonster.tossGameScene.cameraLogic.followHeroComponent.easeX = 0.3f;

		heroMonster.renderLogic.enabled = false;
		heroMonster.renderComponent.setAnim(heroMonster.renderLogic.monsterStuckOnGround);

		createFirstRockGround();

		JukeBox.playSound(SfxFactory.ID_SFX_DELETE);

		// Starts the distance measurement that update uses for spacing the ground rocks.
		startX = (int)actor.px;
	}

	void createRock()
	{
		// Ends the self-scheduling chain once stopSliding has run.
		if (!isSliding)
			return;
		
		int idImg = (int)(AnimationFactory.ID_FX_ROCK1 + Math.floor(Math.random() * 4));
		int vx = (int)actor.physicComponent.vx;
		// Debris launch scales with speed: vx 10 gives 1.0 and vx 0 gives 0.25, and vy is then
		// between -4 and -12 times that.
		float relativeSpeedX = vx / 10f * 0.75f + 0.25f;

		// Spawned within 50 to either side of the hero's visual x and 25 above it.
		GameEffectRockSliding rock = GameEffectRockSliding.createLoopFx(CameraFlashContainers.instance.backFxVisual, idImg, (int)(actor.px + Math.random() * 100 - 50 + actor.renderComponent.xVisualOffset), (int)(actor.py - 25));
		rock.rotateSpeed = Math.random() * 15 + 13;
		rock.renderComponent.animView.scaleX = 0.5f;
		rock.renderComponent.animView.scaleY = 0.5f;
		rock.renderComponent.yVisualOffset = 35;
		rock.physicComponent = PhysicComponent.addToActor(rock);
		LogicDestroyOutsideOfBounds.addToActor(rock);

		rock.physicComponent.vx = Math.random() * vx * 0.5f;
		rock.physicComponent.vy = (Math.random() * -8 - 4) * relativeSpeedX;

		if (Math.random() < 0.5f)
		{
			// A random half of the debris moves to the front layer.
			rock.renderComponent.animView.addChildOnNewParent(CameraFlashContainers.instance.foreFxVisual);
			rock.renderComponent.animView.sendToBack();
		}

		// Queues itself again on the actor after a wait of 1, so debris keeps spawning while
		// sliding.
		CallbackWaitEffect.addWaitCallFctToActor(actor, createRock, 1);
	}

	public static HeroMonsterTossSlidingComponent addToActor(HeroMonsterToss actor)
	{
		HeroMonsterTossSlidingComponent component = new HeroMonsterTossSlidingComponent(actor);
		actor.addComponent(component);
		return component;
	}

}
