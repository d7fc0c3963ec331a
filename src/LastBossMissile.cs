/*
 * A boss missile that flies left and slows until the hero either takes its damage or knocks it
 * back. When knocked back by hit(), it flies right on a straight line timed to reach the boss's
 * height as it reaches the boss's x. It explodes once within 250 px of the boss, or through
 * hurtHero. A smoke puff is emitted every 3 frames.
 */
using System;

[System.Serializable]
public class LastBossMissile:Enemy
{
	public bool hasBeenHitByHero; 
	
	[System.NonSerialized]
	public static VectorFlash<LastBossMissile> EMPTY_LIST = new VectorFlash<LastBossMissile>();
	
	public LastBossMissile()
	{
		MainGame.instance.gameSceneManager.gameScene.ammoManager.add(this);
		renderComponent = RenderComponent.addToActor(this,CameraFlashContainers.instance.heroVisual,AnimationFactory.ID_FX_MISSILE_LASTBOSS);
		renderComponent.animView.rotation = 90;
		
		physicComponent = PhysicComponent.addToActor(this);
		physicComponent.gravY = 0;
		// Starts fast; update eases it toward -1.
		physicComponent.vx = -15;
		renderComponent.animView.rotation =90;
		
		collisionComponent.callbackOnCollision = new Callback(onHit,this,null);
		circleColComponent.circleCol.radius = 25;
		circleColComponent.circleCol.x = 0 ;
		circleColComponent.circleCol.y = 0;
		circleColComponent.enabled = true;
		hasBeenHitByHero = false ;
		
		CallbackWaitEffect.addWaitCallbackToActor(this,new Callback(showSmoke,this,null),3);
	}
	
	private void onHit()
	{
		//do nothing
	}
	
	public virtual void hit()
	{
		collisionComponent.enabled = false ;
		physicComponent.vx = 3 ;
		// Frames needed to cover the x gap at vx 3, e.g. 600 px gives 200 frames; dividing the y
		// gap by this gives the vy that reaches the boss height at the same moment.
		float time = (LastBossScene.instanceLast.lastBoss.px - px)/physicComponent.vx ;
		float yDistance = LastBossScene.instanceLast.lastBoss.py - py;
		
		
		EffectRotate eRot = EffectRotate.addToActor(this);
		eRot.xDistance = 30 ;
		eRot.yDistance = 30;
		eRot.speedRotX = 10 ;
		eRot.speedRotY = 10 ;
		
		physicComponent.vy = yDistance/time ;
		
		hasBeenHitByHero = true ;
	}
	
	
	public virtual void hurtHero()
	{
		explode();
	}
	
	public override void update()
	{
		base.update();
		if(hasBeenHitByHero)
		{
			renderComponent.animView.rotation +=10;
			// The missile explodes 250 px short of the boss x, before the straight-line path is
			// complete.
			if(px > LastBossScene.instanceLast.lastBoss.px - 250)
			{
				EffectBlinking.addToActor(LastBossScene.instanceLast.lastBoss,10,0xff0000);
				explode();
			}
		}else{
			// Each frame vx closes 5% of its gap to -1 (from -15 the first step gives -14.3) and
			// vy loses 2%.
			physicComponent.vx += (-1-physicComponent.vx)*0.05f;
			physicComponent.vy *= 0.98f;
			
			// vx is weighted threefold, so the nose tilts less than the true path angle.
			renderComponent.animView.rotation = MyMath.GetRotationFromVelocity(physicComponent.vx*3,physicComponent.vy)-90;
		}
	}
	
	
	private void explode()
	{
		JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);
		GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_WEAPON_IMPACT_EXPLOSION,(int)px,(int)py);
		
		this.destroy();
	}
	
	
	private void showSmoke()
	{
		GameEffect fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.backFxVisual,AnimationFactory.ID_FX_SMOKE,(int)(px+Math.random()*10-5+20),(int)(py+Math.random()*10));
		fx.physicComponent = PhysicComponent.addToActor(fx);
		
		// Smoke is thrown at speed 10 along the missile's rotation minus 90, jittered by up to 15
		// degrees.
		int rot =(int)((renderComponent.animView.rotation-90)  +Math.random()*30-15);
		fx.physicComponent.vx = MyMath.myCos(rot)*10;
		fx.physicComponent.vy = MyMath.mySin(rot)*10;
		fx.physicComponent.gravY = 0 ;
		
		fx.renderComponent.animView.scaleX = 1;
		fx.renderComponent.animView.scaleY = 1;
		fx.renderComponent.animView.rotation = renderComponent.animView.rotation ;
		
		CallbackWaitEffect.addWaitCallbackToActor(this,new Callback(showSmoke,this,null),3);
	}
	
}
