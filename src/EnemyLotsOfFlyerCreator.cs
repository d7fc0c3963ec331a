/*
 * Runs a timed burst of FlyingCurrency. start disables the scene's regular EnemyCreatorLogic and
 * raises the static flag. update spawns a slowed FlyingCurrency every 150 units of hero x. When
 * duration runs out it re-enables the regular creator, clears the flag and removes itself.
 */
using System;using System.Collections.Generic;using UnityEngine;
[System.Serializable]public class EnemyLotsOfFlyerCreator : ActorComponent
{
   [System.NonSerialized]
   public static bool isInsideLotsOfFlyingCurrency = false;
   
   public TossGameScene tossGameScene;
   
   public int lastMonsterX;
   
   public int distBetweenEnemy = 150;
   
   /// <summary>
   /// Counts down by GameSpeed.getSpeed() each update, so at speed 1 the burst lasts 120 updates.
   /// </summary>
   public float duration = 120;
   
   public override void  start (){
      base.start();
      this.tossGameScene.enemyCreatorLogic.enabled = false;
      this.lastMonsterX = (int)this.tossGameScene.hero.px;
      EnemyLotsOfFlyerCreator.isInsideLotsOfFlyingCurrency = true;
   }
   
   public override void  update (){
      base.update();
      if (this.tossGameScene.hero.px > this.lastMonsterX + this.distBetweenEnemy)
      {
         this.lastMonsterX += this.distBetweenEnemy;
         this.createRandomEnemy();
      }
      this.duration -= GameSpeed.getSpeed();
      if (this.duration < 0)
      {
         this.tossGameScene.enemyCreatorLogic.enabled = true;
         // The regular creator's lastMonsterX stayed behind during the burst. Without this reset
         // it would spawn once per frame until it caught up.
         this.tossGameScene.enemyCreatorLogic.resetDistance();
         EnemyLotsOfFlyerCreator.isInsideLotsOfFlyingCurrency = false;
         this.destroyAndRemoveFromActor();
      }
   }
   
   private FlyingCurrency  createRandomEnemy (){
      FlyingCurrency currency = new FlyingCurrency();
      // Each currency keeps 90% of its horizontal speed.
      currency.physicComponent.vx = currency.physicComponent.vx * 0.9f;
      return currency;
   }
   
   private FlyingCurrency  createFlyerOnScreen (){
      FlyingCurrency currency = this.createRandomEnemy();
      // Places the currency at a random point inside the camera bounds rather than where it was
      // created.
      currency.px = CameraFlash.mainCamera.getRandomXInBounds();
      currency.py = CameraFlash.mainCamera.getRandomYInBounds();
      return currency;
   }
   
   public static EnemyLotsOfFlyerCreator addToActor ( Actor actor  ,  TossGameScene tossGameScene  ){
      EnemyLotsOfFlyerCreator creator = new EnemyLotsOfFlyerCreator();
      creator.tossGameScene = tossGameScene;
      actor.addComponent(creator);
      return creator;
   }
}
