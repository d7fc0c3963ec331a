/*
 * Renders the boss and its nested clips, reached through the chain boat1, boat2, canon, canonAim
 * on every access. Once the cannon is shown, update steps boat2 and canonAim by hand each frame
 * and sets the cannon aim from canonRot. LastBossBehavior writes canonRot and calls fireCanon;
 * LastBoss calls the anim setters.
 */
using System;

[System.Serializable]
public class LastBossRenderer : RenderComponent
{
	//first boat
	public virtual MovieClip boat1
	{
		get { return animView.anim.getChildByName("boat1") as MovieClip ; }
	}
	//2nd boat
	public virtual MovieClip boat2
	{
		get { return boat1.getChildByName("boat2") as MovieClip ; }
	}
	
	public virtual MovieClip canon
	{
		get { return boat2.getChildByName("canon") as MovieClip; }
	}
	
	public virtual MovieClip canonAim
	{
		get { return canon.getChildByName("canonAim") as MovieClip; }
	}
	
	
	
	private bool canShowCanon ;
	
	public bool updateCanonRotation ;
	
	public double canonRot;
	
	public LastBossRenderer(DisplayObjectContainer parentVisual) : base(parentVisual)
	{
			canShowCanon = false ;
			updateCanonRotation = true ;
			canonRot = 30;
	}
	
	
	public override void update() 
	{
		base.update();
		
		if(canShowCanon)
		{
			boat2.nextFrame();
			canonAim.nextFrame();
			
			//update cannon position
			if(updateCanonRotation)canonAim.rotation = (float)(-boat2.rotation + canonRot);
		}
		
		
	}
	
	
	public virtual void setIdleAnim()
	{
		setAnim(AnimationFactory.ID_FX_NOAH_IDLE);
		boat2.stop();
		// Idle shows the last aim frame; fireCanon goes to frame 1, and update then plays it
		// forward.
		canonAim.gotoAndStop(canonAim.totalFrames);
	}
	
	
	public virtual void setCanonIntroAnim()
	{
		canShowCanon = true ;
		
		
	}
	
	public virtual void skipToCanon()
	{
		// Jumps the boat intro to its last frame.
		boat2.gotoAndStop(boat2.totalFrames);
		canShowCanon = true ;
	}
	
	
	public virtual void setCanonRotation(double rot)
	{
		updateCanonRotation = true;
		canonRot = rot ;
	}
	
	
	public virtual void fireCanon()
	{
		canonAim.gotoAndStop(1);
	}
	
	
	public static LastBossRenderer addToActor(Actor actor,DisplayObjectContainer parentVisual,int animId)
	{
		
		LastBossRenderer comp = new LastBossRenderer(parentVisual);
		
		comp.setAnim(animId);
		
		actor.addComponent(comp);
		
		
		return comp ;
	}
	
}
