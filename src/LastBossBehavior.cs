/*
 * Drives the boss through a repeating cycle of modes. Attack fires 5 missiles 90 frames apart.
 * Furax fires one shot, then three groups of five shots 20 frames apart with 120 frames between
 * groups. Down lasts 240 frames, then idle lasts 60 frames before attacking again. The boss's
 * circle collider is on only in idle and down, so those are the windows where it can be hit. Each
 * frame, update slides the boss toward its idle or attack x and swings or eases the cannon.
 */
using System;


[System.Serializable]
public class LastBossBehavior:ActorComponent
{
	public LastBoss lastBoss;
	
	[System.NonSerialized]
	private static int IDLE =0 ;
	
	[System.NonSerialized]
	private static int ATTACKING = 1 ;
	
	[System.NonSerialized]
	private static int FURAX = 2 ;
	
	[System.NonSerialized]
	private static int DOWN = 3;
	
	/// <summary>
	/// One of the four static codes above; every scheduled callback checks or sets it.
	/// </summary>
	private int state = IDLE;
	
	
	private float rot = 0 ;
	
	
	private int furaxShoot = 5 ;
	private int furaxGroupShoot = 3;
	
	
	public LastBossBehavior()
	{
		state = IDLE ;
	}
	
	
	
	public override void update()
	{
		base.update();
		
		if(state == IDLE || state == DOWN)
		{
			// Moves 5 px per frame with a one-sided check, so it can stop up to 4 px past the
			// target.
			if(actor.px > getIdleX())actor.px -=5;
			
		}else if(state == ATTACKING || state == FURAX){
			if(actor.px < getAttackX())actor.px +=5 ;
		}
		
		if(state == FURAX)
		{
			// Cosine times 30 swings the cannon between -30 and 30 degrees; steps of 15 give a
			// 24-frame cycle here, against 120 frames at the attack step of 3.
			lastBoss.lastBossRenderComponent.setCanonRotation(MyMath.myCos(rot)*30);
			rot+=15;
			if(rot > 360)rot-=360;
		}else if(state == ATTACKING)
		{
			lastBoss.lastBossRenderComponent.setCanonRotation(MyMath.myCos(rot)*30);
			rot+=3;
			if(rot > 360)rot-=360;
		}
		
		// Eases 10% of the remaining gap each frame, toward -30 when down and 15 when idle.
		if(state == DOWN)lastBoss.lastBossRenderComponent.canonRot += (-30-lastBoss.lastBossRenderComponent.canonRot)*0.1f;
		else if(state == IDLE)lastBoss.lastBossRenderComponent.canonRot += (15-lastBoss.lastBossRenderComponent.canonRot)*0.1f;
	}
	
	
	
	public virtual void setFuraxMode()
	{
		furaxShoot = 5 ;
		furaxGroupShoot = 3 ;
		state = FURAX;
		lastBoss.circleColComponent.enabled = false;
		
		throwMissile();
		
		CallbackWaitEffect.addWaitCallFctToActor(actor,shootMissileFurax,60);
	}
	
	
	public virtual void setAttackMode()
	{
		furaxShoot = 5;
		state = ATTACKING ;
		lastBoss.circleColComponent.enabled = false;
		
		CallbackWaitEffect.addWaitCallFctToActor(actor,shootMissile,90);
		
		LastBossScene.instanceLast.speedDown();
	}
	
	
	
	public virtual void setIdleMode()
	{
		state = IDLE;
		lastBoss.circleColComponent.enabled = true;
		
		CallbackWaitEffect.addWaitCallFctToActor(actor,setAttackMode,60);
	}
	
	
	public virtual void setDownMode()
	{
		state = DOWN;
		lastBoss.circleColComponent.enabled = true ;
		
		CallbackWaitEffect.addWaitCallFctToActor(actor,setIdleMode,240);
		
		LastBossScene.instanceLast.speedUp();
	}
	
	
	private void shootMissile()
	{
		// Drops callbacks scheduled before the mode changed.
		if(state!=ATTACKING)return ;
		throwMissile();
		
		furaxShoot--;
		
		if(furaxShoot <=0)
		{
			//set furax!!!!!!!!!!!!!!!!
			CallbackWaitEffect.addWaitCallFctToActor(actor,setFuraxMode,90);
		}else{
			CallbackWaitEffect.addWaitCallFctToActor(actor,shootMissile,90);
		}
	}
	
	private void shootMissileFurax()
	{
		
		if(state!=FURAX)return ;
		throwMissile();
		
		furaxShoot--;
		
		if(furaxShoot <=0)
		{
			furaxGroupShoot--;
			if(furaxGroupShoot <= 0)
			{
				// After three groups the furax phase has fired 16 missiles, counting the one fired
				// in setFuraxMode.
				CallbackWaitEffect.addWaitCallFctToActor(actor,setDownMode,30);
			}else{
				CallbackWaitEffect.addWaitCallFctToActor(actor,shootMissileFurax,120);
				furaxShoot = 5 ;	
			}
			
		}else{
			CallbackWaitEffect.addWaitCallFctToActor(actor,shootMissileFurax,20);
		}
	}
	
	
	
	private void throwMissile()
	{
		// Disabled in LastBoss.die, which stops any firing still scheduled.
		if(!enabled)return ;
		lastBoss.lastBossRenderComponent.fireCanon();
		LastBossMissile missile = new LastBossMissile();
		missile.px = actor.px -150 ;
		// The spawn height and vertical speed follow the cannon angle; canonRot 30 gives py-180
		// and vy -1.5.
		missile.py = (float)(actor.py - 150 - lastBoss.lastBossRenderComponent.canonRot) ;
		missile.physicComponent.vy = (float)(lastBoss.lastBossRenderComponent.canonRot*-0.05f);
		
		JukeBox.playSound(SfxFactory.ID_SFX_BOOM_DEEP);
	}
	
	
	public virtual bool isAttacking
	{
		get
		{
			bool attacking = state == ATTACKING ;
			if(!attacking)attacking = state == FURAX;
			
			return attacking ;
		}
	}
	
	
	public static int getIdleX()
	{
		return (int)(CameraFlash.mainCamera.boundsFOV.right-150);
	}
	
	
	public static int getAttackX()
	{
		return (int)(CameraFlash.mainCamera.boundsFOV.right+200);
	}
	
	
	
	public static LastBossBehavior addToActor(Actor actor)
	{
		LastBossBehavior comp = new LastBossBehavior();
		actor.addComponent(comp);
		
		comp.lastBoss = actor as LastBoss;
		
		
		return comp ;
	}
	
}
