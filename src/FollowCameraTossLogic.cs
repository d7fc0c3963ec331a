/*
 * Drives the toss camera. start builds a follower, a shake effect and two offset tweens on the
 * camera actor, then detaches the follower and shake from the actor. update steps both by hand
 * each frame, after it has set the shake force from hero speed and copied the tweened offsets into
 * the follower. TossGameScene calls setDefaultValues just before enabling this component to point
 * it at the hero.
 */
using System;using System.Collections.Generic;using UnityEngine;
[System.Serializable]public class FollowCameraTossLogic : ActorComponent
{
   public FollowActorComponent followHeroComponent;
   
   public EffectShakeConstant shakeEffect;
   
   public TossGameScene tossGameScene;
   
   public TweenNumberComponent tweenOffsetX;
   
   public TweenNumberComponent tweenOffsetY;
   
   public override void  start (){
      base.start();
      // The camera gets physics with zero gravity so it does not fall.
      this.actor.physicComponent = PhysicComponent.addToActor(this.actor);
      this.actor.physicComponent.gravY = 0;
      this.tweenOffsetX = TweenNumberComponent.addToActor(this.actor);
      this.tweenOffsetX.value = 200;
      this.tweenOffsetX.@goto = 200;
      this.tweenOffsetY = TweenNumberComponent.addToActor(this.actor);
      this.tweenOffsetY.value = 0;
      this.tweenOffsetY.@goto = 0;
      this.followHeroComponent = FollowActorComponent.addToActor(this.actor, this.tossGameScene.hero);
      this.followHeroComponent.easeX = 0.8f;
      this.followHeroComponent.easeY = 0.8f;
      this.followHeroComponent.offsetX = (float)(this.tweenOffsetX.value);
      this.followHeroComponent.offsetY = (float)(this.tweenOffsetY.value);
      this.shakeEffect = EffectShakeConstant.addToActor(this.actor, 0, 0);
      // The fields keep both components after removal, and update() steps them itself after
      // setting offsets and force.
      this.actor.removeComponent(this.followHeroComponent);
      this.actor.removeComponent(this.shakeEffect);
   }
   
   public override void  update (){
      base.update();
      if (this.tossGameScene.hero.physicComponent.enabled)
      {
         // Force is (vx - 15) * 0.05 clamped to 0..5. Example: vx 35 gives 1, and vx 115 or more
         // gives 5. Below vx 35 the result is under 1 and is zeroed by the check that follows.
         this.shakeEffect.shakeForceX = Math.max(Math.min((this.tossGameScene.hero.physicComponent.vx - 15) * 0.05f, 5), 0);
         this.shakeEffect.shakeForceY = Math.max(Math.min((this.tossGameScene.hero.physicComponent.vx - 15) * 0.05f, 5), 0);
      }
      else
      {
         this.shakeEffect.shakeForceX = 0;
         this.shakeEffect.shakeForceY = 0;
      }
      if (!(this.shakeEffect.shakeForceX >= 1))
         this.shakeEffect.shakeForceX = 0;
      if (!(this.shakeEffect.shakeForceY >= 1))
         this.shakeEffect.shakeForceY = 0;
      if (!(this.shakeEffect.shakeForceX <= 10))
         this.shakeEffect.shakeForceX = 10;
      if (!(this.shakeEffect.shakeForceY <= 10))
         this.shakeEffect.shakeForceY = 10;
      // Copied every frame, so changing a tween's goto (as gameOver does) eases the camera to a
      // new framing.
      this.followHeroComponent.offsetX = (float)(this.tweenOffsetX.value);
      this.followHeroComponent.offsetY = (float)(this.tweenOffsetY.value);
      this.followHeroComponent.update();
      if (this.shakeEffect.enabled)
         this.shakeEffect.update();
   }
   
   /// <summary>
   /// Only the X offset and easeX are reset; the Y offset and easeY keep their current values.
   /// </summary>
   public virtual  void  setDefaultValues (){
      this.followHeroComponent.actorToFollow = TossGameScene.instanceToss.hero;
      this.followHeroComponent.easeX = 0.8f;
      this.tweenOffsetX.value = 200;
      this.tweenOffsetX.@goto = 200;
   }
   
   public virtual bool  isFollowingHero (){
      return this.followHeroComponent.actorToFollow == TossGameScene.instanceToss.hero;
   }
   
   public static FollowCameraTossLogic addToActor ( Actor actor  ,  TossGameScene tossGameScene  ){
      FollowCameraTossLogic logic = new FollowCameraTossLogic();
      logic.tossGameScene = tossGameScene;
      actor.addComponent(logic);
      return logic;
   }
}
