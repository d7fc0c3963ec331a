/*
 * Sets up and runs one toss round. start places the hero and contraption, adds camera and enemy
 * components disabled, and shows the launch panel after 30 frames. fireContraption takes precision
 * and power percentages. At full power it launches the hero on contraption frame 65 with max-power
 * feedback; otherwise it launches after 4 frames. Either way followHero then enables camera follow
 * and enemy spawning. gameOver stores the distance, swaps in the end screen and, on land, pans the
 * camera and sends the hero back. instanceToss points to the scene from start until destroy.
 */
using System;using System.Collections.Generic;using UnityEngine;
[System.Serializable]public class TossGameScene : GameScene
{
   [System.NonSerialized]
   public static TossGameScene instanceToss;
   
   public FxBackground fxBackground;
   
   public HeroMonsterToss hero;
   
   public Contraption contraption;
   
   public UIInGame ui;
   
   public UITossLaunch uiTossLaunch;
   
   public MetaGameProgress metaGameProgress;
   
   public MetaContraptionProgress metaContraption;
   
   public MetaHeroProgress metaHero;
   
   public FollowCameraTossLogic cameraLogic;
   
   public EnemyCreatorLogic enemyCreatorLogic;
   
   public StageChangeLogic stageChangeLogic;
   
   public MetaTossGameResult metaResult;
   
   [System.NonSerialized]
   public static bool DEBUG_POWERSMASH = false;
   
   private bool isGameOver = false;
   
   public override void  start (){
      base.start();
      this.isGameOver = false;
      // Set early because setDefaultValues and followHero reach the scene through instanceToss.
      instanceToss = this;
      this.metaGameProgress = MetaGameProgress.instance;
      this.metaContraption = this.metaGameProgress.metaWorkShop.metaContraptionUsed;
      this.metaHero = this.metaGameProgress.metaHero;
      this.metaResult = new MetaTossGameResult();
      this.ui = new UIInGame(this);
      this.fxBackground = new FxBackground();
      this.fxBackground.clouds.createCloud();this.fxBackground.clouds.createCloud();this.fxBackground.clouds.createCloud();
      this.hero = new HeroMonsterToss();
      // Hero starts at x 300, which getDistance subtracts so distance begins at 0.
      this.hero.px = 300;
      this.hero.py = PhysicReboundOnY.GROUND_Y - HeroMonsterToss.Y_START;
      this.hero.physicRebound.enabled = false;
      this.contraption = new Contraption();
      // The contraption sits 150 left of and 36 below the hero.
      this.contraption.px = this.hero.px - 150;
      this.contraption.py = this.hero.py + 36;
      // When the contraption model animates the monster itself, the hero's own animation is
      // cleared and its render logic turned off.
      if (this.contraption.contraptionRenderComponent.metaContraption.modelContraption.monsterIsInAnim)
      {
         this.hero.renderComponent.setAnim(- 1);
         this.hero.renderLogic.enabled = false;
      }
      CameraFlash.mainCamera.px = CameraFlash.mainCamera.boundsFOV.width * 0.5f;
      CameraFlash.mainCamera.py = CameraFlash.mainCamera.boundsFOV.height * 0.5f - HeroMonsterToss.Y_START;
      CameraFlash.mainCamera.boundsMax.y = - 3520;
      CameraFlash.mainCamera.boundsMax.height = 4025;
      // Started by hand while disabled, so its follower and tweens exist before followHero calls
      // setDefaultValues.
      this.cameraLogic = FollowCameraTossLogic.addToActor(this.camera, this);
      this.cameraLogic.enabled = false;
      this.cameraLogic.start();
      FlashLogicAutoQuality.addToActor(this.camera);
      this.stageChangeLogic = StageChangeLogic.addToActor(this.camera);
      this.enemyCreatorLogic = EnemyCreatorLogic.addToActor(this.camera, this);
      // Stays off until followHero, so nothing spawns before launch.
      this.enemyCreatorLogic.enabled = false;
      CallbackWaitEffect.addWaitCallFctToActor(this.camera, new System.Action (this.showLaunchPanel), 30);
      JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_UI_LOOP, 60);
      // The close-call bonus is fixed at round start from stored progress.
      this.metaResult.closeCallBonus = this.metaGameProgress.metaTossGame.getCloseCallBonusAccordingToDistance();
      PrefabManager.getInstance().Preload(new UnityScript.Lang.Array(new System.String[] 
                  {
                     "MS_Contraptions_5", 
                     "MS_Enemies", 
                     "MS_IngameAllVisuals", 
                     "MS_Interfaces_Ingame", 
                     "MS_Levels_1", 
                     "MS_LastBoss"
                  }));
      SfxFactory.preloadAll();
   }
   
   public virtual  void  gameOver (){
      this.metaResult.distance = this.getDistance();
      this.ui.uiPause.destroy();
      this.ui.destroy();
      MainGame.instance.stage.quality = StageQuality.HIGH;
      new UIEndGame(this.metaResult);
      if (!(this.stageChangeLogic.metaStage.isWater()))
      {
         this.cameraLogic.tweenOffsetX.@goto = 210 + this.hero.renderComponent.xVisualOffset;
         this.cameraLogic.tweenOffsetY.@goto = 50;
         this.hero.goBack();
      }
      this.isGameOver = true;
   }
   
   public virtual  void  fireContraption ( double precisionPrct  ,  double powerPrct  ){
      // Special fire needs full power (powerPrct 1 or more) and not a first play; the debug flag
      // forces it either way.
      bool useSpecialFire = !(powerPrct < 1);
      useSpecialFire = useSpecialFire && (!this.metaGameProgress.metaTossGame.firstTimePlaying);
      useSpecialFire = useSpecialFire || (TossGameScene.DEBUG_POWERSMASH);
      this.hero.powerShotComponent.enabled = false;
      SfxFactory.playRandomMusic();
      if (useSpecialFire)
      {
         JukeBox.currentMusicComponent.fadeTo(0.2f, 30);
         // The camera eases 100 units left over 60 frames during the wind-up.
         EffectGotoEaseOut effect = EffectGotoEaseOut.addToActor(this.camera, this.camera.px - 100, this.camera.py);
         effect.duration = 60;
         effect.ease.x = 0.1f;
         effect.ease.y = 0.1f;
         this.contraption.fireMax();
         // Launch and max-power feedback both fire on animation frame 65. followHero waits 130
         // frames, so the camera picks up the hero after the shot.
         this.contraption.renderComponent.animView.addCallbackOnFrame(new Callback(new DelegateCallable(new System.Action<double, double> (this.launchHero)), 
               this, 
               new UnityScript.Lang.Array(new object[] 
                     {
                        precisionPrct, 
                        powerPrct
                     })), 65);
         this.contraption.renderComponent.animView.addCallbackOnFrame(new Callback(new DelegateCallable(new System.Action (this.showMaxPowerFeedback)), 
            this, 
            null), 65);
         CallbackWaitEffect.addWaitCallFctToActor(this.camera, new System.Action (this.followHero), 130);
      }
      else
      {
         // Normal fire: the contraption fires now, the hero launches 4 frames later and the camera
         // follows after 30.
         CallbackWaitEffect.addWaitCallFctToActor(this.camera, new System.Action (this.followHero), 30);
         CallbackWaitEffect.addWaitCallbackToActor(this.camera, new Callback(new DelegateCallable(new System.Action<double, double> (this.launchHero)), 
               this, 
               new UnityScript.Lang.Array(new object[] 
                     {
                        precisionPrct, 
                        powerPrct
                     })), 4);
         this.contraption.fire();
      }
   }
   
   private void  showMaxPowerFeedback (){
      JukeBox.playSound(SfxFactory.ID_SFX_WEAPON_AIRSTRIKE);
      JukeBox.playSound(SfxFactory.ID_SFX_MAXIMUM_THUNDERNESS);
      JukeBox.playSound(SfxFactory.ID_SFX_BIG_EXPLOSION);
      JukeBox.playSound(SfxFactory.ID_SFX_THUNDER);
      new UIMaxThunder();
      EffectFlashColor.create(0xffffff, 15);
   }
   
   private void  launchHero ( double precisionPrct  ,  double powerPrct  ){
      this.hero.launch(precisionPrct, powerPrct);
      EffectShake.addToActor(this.camera, 10, 10);
   }
   
   private void  followHero (){
      this.hero.powerShotComponent.enabled = true;
      // setDefaultValues runs before enabling the camera logic so the first followed frame already
      // targets the hero with offset 200.
      this.cameraLogic.setDefaultValues();
      this.cameraLogic.enabled = true;
      this.enemyCreatorLogic.enabled = true;
      // Re-anchors spawning to the hero's x, so the first enemy appears 800 units past the launch
      // point.
      TossGameScene.instanceToss.enemyCreatorLogic.resetDistance();
      JukeBox.currentMusicComponent.fadeTo(1, 60);
   }
   
   public virtual  void  showLaunchPanel (){
      this.uiTossLaunch = new UITossLaunch(this);
   }
   
   public override void  update (){
      base.update();
      // NUMPAD_SUBTRACT grounds and stops the hero, turns off spawning and moves it to x
      // 2,000,000.
      if (KeyManager.IsKeyPressed(Keyboard.NUMPAD_SUBTRACT))
      {
         this.hero.py = PhysicReboundOnY.GROUND_Y;
         this.hero.physicComponent.vx = 0;
         this.hero.physicComponent.vy = 0;
         this.enemyCreatorLogic.enabled = false;
         this.hero.px = 2000000;
      }
      // After game over on land, the camera height limit closes 10% of the gap to 4050 each frame.
      // Example: 4025 becomes 4027.5 on the first frame.
      if (this.isGameOver && !(this.stageChangeLogic.metaStage.isWater()))
         this.camera.boundsMax.height = this.camera.boundsMax.height + (4050 - this.camera.boundsMax.height) * 0.1f;
   }
   
   public override void  destroy (){
      base.destroy();
      this.ui.destroy();
      // uiTossLaunch exists only once showLaunchPanel has run after its 30-frame delay.
      if (this.uiTossLaunch != null)
         this.uiTossLaunch.destroy();
      instanceToss = null;
   }
   
   public virtual int  getDistance (){
      return (int)(this.hero.px - 300);
   }
}

/// <summary>
/// Wraps any delegate as a Boo callable; args are cut or padded with nulls to the delegate's
/// parameter count, and must match their types, or DynamicInvoke throws.
/// </summary>
internal sealed class DelegateCallable : Boo.Lang.ICallable
{
   private readonly System.Delegate fct;
   
   public DelegateCallable ( System.Delegate fct  ){
      this.fct = fct;
   }
   
   public object  Call ( object[] args  ){
      object[] a = new object[this.fct.Method.GetParameters().Length];
      if (args != null) System.Array.Copy(args, a, System.Math.Min(args.Length, a.Length));
      return this.fct.DynamicInvoke(a);
   }

   public override bool Equals ( object obj  ){
      // Two wrappers are equal when their delegates are equal by .NET rules, so a callback can be
      // matched even through a new wrapper; GetHashCode follows the same delegate.
      DelegateCallable other = obj as DelegateCallable;
      return other != null && Equals(this.fct, other.fct);
   }

   public override int GetHashCode (){
      return this.fct.GetHashCode();
   }
}
