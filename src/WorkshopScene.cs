/*
 * Shows every contraption model standing on a rock in a horizontal row and moves the camera
 * between them. start builds one rock and one idle, paused, tinted contraption view per model, in
 * model index order. So contraption[i] matches metaContraptions[i] and sits at x = i × spacing.
 * zoomOn eases the camera there and replaces any move still running, while zoomOnInstant jumps.
 * The back gear animation is created by showBackShopGear, resumed by removeBackShopGears and freed
 * by destroyBackShopGears, and the later two need the first.
 */
using System;using System.Collections.Generic;using UnityEngine;
[System.Serializable]public class WorkshopScene : GameScene
{
   public VectorFlash<ContraptionRenderComponent> contraption;
   
   public FxBackground fxBackground;
   
   /// <summary>
   /// start adds the right-side resolution offset once. Example: an offset of 40 gives 540, and
   /// model 3 then stands at x 1620.
   /// </summary>
   private int DIST_BETWEEN_CONTRAPTION = 500;
   
   public EffectGotoElastic elasticEffect;
   
   public CallbackWaitEffect soundEffect;
   
   public GameEffectPlayOnce upgradeAnim;
   
   public override void  start (){
      base.start();
      this.DIST_BETWEEN_CONTRAPTION += ResolutionManager.GetXOffsetRight();
      this.contraption = new VectorFlash<ContraptionRenderComponent>();
      for (int i = 0; i < ModelContraptionEnum.GetNum(); i++)
      {
         Actor rock = GameEffect.createLoopFx(this.camera.gameVisualContainer.foreFxVisual, AnimationFactory.ID_FX_ROCKSTAND, this.DIST_BETWEEN_CONTRAPTION * i, 450);
         MetaContraptionProgress metaContraption = MetaGameProgress.instance.metaWorkShop.metaContraptions[i];
         Actor scenario = new Actor();
         ContraptionRenderComponent contraptionView = ContraptionRenderComponent.addToActor(scenario, this.camera.gameVisualContainer.foreFxVisual, metaContraption);
         this.fxManager.add(scenario);
         rock.renderComponent.animView.anim.cacheAsBitmap = true;
         scenario.px = rock.px;
         // Each contraption stands 74 units above its rock.
         scenario.py = rock.py - 74;
         contraptionView.setIdle();
         contraptionView.setMonsterInvisible();
         this.contraption.push(contraptionView);
         Utils.SetColor(contraptionView.animView.anim, -255, -255, -255);
         // Views stay frozen on their idle pose in the workshop.
         contraptionView.animView.isPlaying = false;
      }
      this.fxBackground = new FxBackground();
      this.camera.px = 0;
      this.camera.py = this.camera.boundsFOV.height * 0.5f - 30;
      if (ResolutionManager.isIPad())
         this.camera.py = this.camera.py - 30;
   }
   
   public virtual  void  zoomOnInstant ( int i  ){
      this.camera.px = i * this.DIST_BETWEEN_CONTRAPTION;
   }
   
   public virtual  void  showBackShopGear (){
      this.upgradeAnim = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual, AnimationFactory.ID_FX_GEAR_IN_BACK, (int)this.camera.boundsFOV.left, (int)this.camera.boundsFOV.top);
      // Stops the gear animation at the panel's idle frame; it holds there until
      // removeBackShopGears plays it again.
      this.upgradeAnim.renderComponent.animView.addCallbackOnFrame(new Callback(new DelegateCallable(new System.Action (this.upgradeAnim.renderComponent.animView.stop)), 
            this.upgradeAnim.renderComponent.animView, 
            null), UIWorkshop.PANEL_IDLE_FRAME);
      // The right part is shifted by twice the right offset, both as a recorded resolution offset
      // and by moving its x.
      this.upgradeAnim.renderComponent.animView.anim.getChildByName("right").resolutionOffsetX = ResolutionManager.GetXOffsetRight() * 2;
      this.upgradeAnim.renderComponent.animView.anim.getChildByName("right").x = this.upgradeAnim.renderComponent.animView.anim.getChildByName("right").x + ResolutionManager.GetXOffsetRight() * 2;
   }
   
   public virtual  void  removeBackShopGears (){
      this.upgradeAnim.renderComponent.animView.play();
   }
   
   public virtual  void  destroyBackShopGears (){
      this.upgradeAnim.destroy();
      // After this, showBackShopGear must run again before the other gear methods are used.
      this.upgradeAnim = null;
   }
   
   public virtual  void  zoomOn ( int i  ){
      // Any unfinished move and pending woosh are removed first, so only the newest target drives
      // the camera.
      if (this.elasticEffect != null && !(this.elasticEffect.destroyed))
         this.elasticEffect.destroyAndRemoveFromActor();
      if (this.soundEffect != null && !(this.soundEffect.destroyed))
         this.soundEffect.destroyAndRemoveFromActor();
      this.elasticEffect = EffectGotoElastic.addToActor(this.camera, i * this.DIST_BETWEEN_CONTRAPTION, this.camera.py);
      // The woosh plays 5 frames after the move starts.
      this.soundEffect = CallbackWaitEffect.addWaitCallFctToActor(this.camera, new System.Action (this.playWoosh), 5);
   }
   
   private void  playWoosh (){
      SfxFactory.playRandomWoosh();
   }
   
   public virtual ContraptionRenderComponent  getContraptionView ( int i  ){
      // Indexes follow model order from start, so i must be below ModelContraptionEnum.GetNum().
      return this.contraption[i];
   }
   
   public virtual DisplayObjectContainer  getContraptionViewContainer ( int i  ){
      return this.getContraptionView(i).animView.anim;
   }
}
