/*
 * Spawns obstacles, enemies and pickups as the hero moves right. update calls createRandomEnemy
 * once each time the hero's x passes another distBetweenEnemy step beyond lastMonsterX, and
 * resetDistance re-anchors that step to the hero's current x. Near the chest stage or when the
 * hero has to be up, a spawn is at most a half-chance Vine or AquaMine. Otherwise a set of
 * separate rolls decides the spawn, with odds shaped by skill levels, hero speed, first-play state
 * and the land-or-water stage. TossGameScene and EnemyLotsOfFlyerCreator switch this component on
 * and off through its enabled flag.
 */
using System;using System.Collections.Generic;using UnityEngine;
[System.Serializable]public class EnemyCreatorLogic : ActorComponent
{
   public TossGameScene tossGameScene;
   
   public int lastMonsterX;
   
   public int distBetweenEnemy = 800;
   
   public MetaGameProgress metaGameProgress;
   
   public bool hasSeenChestOrNewBackground = false;
   
   [System.NonSerialized]
   public static bool DEBUG_NO_ENEMY = false;
   
   public override void  update (){
      base.update();
      if (this.tossGameScene.hero.px > this.lastMonsterX + this.distBetweenEnemy)
      {
         // lastMonsterX moves one step per frame even if the hero jumped several steps, so spawns
         // catch up one per frame. Example: lastMonsterX 0, hero at 2500, step 800 gives spawns on
         // three frames as lastMonsterX becomes 800, 1600, then 2400.
         this.lastMonsterX += this.distBetweenEnemy;
         this.createRandomEnemy();
      }
   }
   
   public virtual  void  resetDistance (){
      this.lastMonsterX = (int)this.tossGameScene.hero.px;
   }
   
   private void  createRandomEnemy (){
      if (EnemyCreatorLogic.DEBUG_NO_ENEMY)
         return ;
      bool isLand = !(this.tossGameScene.stageChangeLogic.metaStage.isWater());
      if (this.tossGameScene.stageChangeLogic.isFurtherThanChest() && !(FlyingChest.canSpawnChest(this.tossGameScene.hero)))
      {
         if (Math.random() > 0.5f)
         {
            if (isLand)
               new Vine();
            else
               new AquaMine();
         }
      }
      else if (this.tossGameScene.stageChangeLogic.heroNeedToBeUp())
      {
         if (Math.random() > 0.5f)
         {
            if (isLand)
               new Vine();
            else
               new AquaMine();
         }
      }
      else
      {
         this.metaGameProgress = MetaGameProgress.instance;
         float blobProba = 1;
         bool createBlobOrCanon = false;
         // Skill levels shrink the Blob threshold 0.04 - blobWithUpgrades. Level 10 gives 0.02,
         // and level 20 gives 0, which stops Blobs.
         float blobWithUpgrades = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_5_BLOB).lvl * 0.002f;
         // BigFlyer threshold grows 0.003 per level, e.g. level 10 gives 0.04 + 0.03 = 0.07,
         // before the blobProba factor.
         float bigFlyerBonus = MetaGameProgress.instance.metaHero.metaHeroSkills.getSkillFromModel(ModelSkillEnum.SKILL_9_BIGFLYER).lvl * 0.003f;
         float flyerProbaBonus = 1;
         // On a first play past x 35000, blobProba 0 turns off Cannon, Robot and BigFlyer. A
         // blobWithUpgrades of -36 lifts the Blob threshold to 36.04, so on land a Blob comes
         // whenever the roll is below that.
         if (this.metaGameProgress.metaTossGame.firstTimePlaying && !(this.tossGameScene.hero.px <= 35000))
         {
            blobProba = 0;
            blobWithUpgrades = -36;
         }
         if (this.hasSeenChestOrNewBackground)
            blobProba = 0;
         if (!(this.tossGameScene.hero.physicComponent.vx > 150))
            flyerProbaBonus += 1.5f - this.tossGameScene.hero.physicComponent.vx * 0.006f;
         if (!(Math.random() >= (0.22f * flyerProbaBonus)))
            new Flyer();
         if (Math.random() < 0.6f)
            new FlyingCurrency();
         // createBlobOrCanon lets at most one ground hazard through each spawn: the first of Blob,
         // Cannon, Vine/AquaMine that hits blocks the later ones and the Robot. Flyer,
         // FlyingCurrency, Runner and BigFlyer roll on their own.
         if (isLand && Math.random() < 0.04f - blobWithUpgrades)
         {
            new Blob();
            createBlobOrCanon = true;
         }
         if (isLand && !(Math.random() >= 0.05f * blobProba) && !createBlobOrCanon)
         {
            new Cannon();
            createBlobOrCanon = true;
         }
         if (isLand && !(Math.random() >= 0.11f * flyerProbaBonus))
            new Runner();
         if (!(Math.random() >= 0.08f) && !createBlobOrCanon)
         {
            if (isLand)
            {
               new Vine();
               createBlobOrCanon = true;
            }
            else
            {
               new AquaMine();
               createBlobOrCanon = true;
            }
         }
         if (!(createBlobOrCanon))
         {
            if (isLand && !(Math.random() >= (0.03f * blobProba)))
               new Robot();
         }
         // Because it is scaled by blobProba, BigFlyer also stops after a chest or new background
         // has been seen.
         if (!(Math.random() >= (0.04f + bigFlyerBonus) * blobProba))
            new BigFlyer();
      }
   }
   
   /// <summary>
   /// Callers set enabled and call resetDistance themselves; lastMonsterX starts at 0 here.
   /// </summary>
   public static EnemyCreatorLogic addToActor ( Actor actor  ,  TossGameScene tossGameScene  ){
      EnemyCreatorLogic creator = new EnemyCreatorLogic();
      creator.tossGameScene = tossGameScene;
      actor.addComponent(creator);
      return creator;
   }
}
