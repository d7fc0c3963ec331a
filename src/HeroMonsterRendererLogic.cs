/*
 * Chooses the hero's animation each frame from its physics velocity and the animation now playing,
 * and runs the spin-and-recover sequence after a hit. The animation-id fields form a skin, filled
 * by setDefaultAnim or setMinigame2Skin, and setAnimFromPhysics matches the playing animId against
 * them. setAnimRandomHit and setRotationTorque start a hit. Later updates count down the hit pose,
 * then play recover, squash and idle. If the playing id matches no field, for example after a skin
 * switch, only rotation and facing are updated.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class HeroMonsterRendererLogic : ActorComponent
{
	/// <summary>
	/// Frames left in the hit pose; it is reduced by game speed, and only while the spin is below
	/// 2.
	/// </summary>
	private double _waitOnHitFrame;
	
	/// <summary>
	/// Degrees added to the rotation every frame. setRotationTorque sets it, the hit branch decays
	/// it and rotateBackToNormal recomputes it.
	/// </summary>
	private double _rotationSpeed;
	
	/// <summary>
	/// Skin fields are compared by value against the playing animId, so they must hold the current
	/// skin before one of its animations starts.
	/// </summary>
	public int monsterIdle;
	
	public int monsterRun;
	
	public int monsterGoingUp;
	
	public int monsterGoingDown;
	
	public int monsterUpToDown;
	
	public int monsterRebound1;
	
	public int monsterRebound2;
	
	public int monsterRebound3;
	
	public int monsterRecover;
	
	public int monsterCrashed;
	
	public int monsterStuckOnGround;
	
	public bool autoBackToNormal;
	
	
	public HeroMonsterRendererLogic() : base()
	{
		autoBackToNormal = true;
		// Sets the default skin at construction, so the fields hold real ids before the first
		// update.
		setDefaultAnim();
	}
	
	
	public virtual void setDefaultAnim()
	{
		monsterIdle = AnimationFactory.ID_MONSTER_IDLE;
		monsterRun = AnimationFactory.ID_MONSTER_RUN;
		monsterGoingUp = AnimationFactory.ID_MONSTER_GOINGUP;
		monsterGoingDown = AnimationFactory.ID_MONSTER_GOINGDOWN;
		monsterUpToDown = AnimationFactory.ID_MONSTER_UPTODOWN;
		monsterRebound1 = AnimationFactory.ID_MONSTER_REBOUND1;
		monsterRebound2 = AnimationFactory.ID_MONSTER_REBOUND2;
		monsterRebound3 = AnimationFactory.ID_MONSTER_REBOUND3;
		monsterRecover = AnimationFactory.ID_MONSTER_FLIP;
		monsterCrashed = AnimationFactory.ID_MONSTER_CRASHED;
		monsterStuckOnGround = AnimationFactory.ID_MONSTER_SLIDING;
	}
	
	
	public virtual void setMinigame2Skin()
	{
		monsterIdle = AnimationFactory.ID_MINIGAME2_MONSTER_IDLE;
		monsterRun = AnimationFactory.ID_MINIGAME2_MONSTER_RUN;
		monsterGoingUp = AnimationFactory.ID_MINIGAME2_MONSTER_GOINGUP;
		monsterGoingDown = AnimationFactory.ID_MINIGAME2_MONSTER_GOINGDOWN;
		monsterUpToDown = AnimationFactory.ID_MINIGAME2_MONSTER_UPTODOWN;
		monsterRebound1 = AnimationFactory.ID_MINIGAME2_MONSTER_REBOUND1;
		monsterRebound2 = AnimationFactory.ID_MINIGAME2_MONSTER_REBOUND2;
		monsterRebound3 = AnimationFactory.ID_MINIGAME2_MONSTER_REBOUND3;
		monsterRecover = AnimationFactory.ID_MINIGAME2_MONSTER_RECOVER;
		monsterCrashed = AnimationFactory.ID_MINIGAME2_MONSTER_CRASHED;
		// Stuck-on-ground uses a non-minigame id here, unlike the other fields of this skin.
		monsterStuckOnGround = AnimationFactory.ID_MONSTER_STUCKINGROUND;
	}
	
	
	public override void start()
	{
		base.start();
		_rotationSpeed = 0;
	}
	
	
	public override void update()
	{
		base.update();
		setAnimFromPhysics();
	}
	
	
	private void setAnimFromPhysics()
	{
		var crntAnimId = actor.renderComponent.animView.animId;
		// An animId of -1 is treated like idle/run and replaced by a motion animation.
		if (crntAnimId == -1 || crntAnimId == monsterIdle || crntAnimId == monsterRun)
		{
			// Any nonzero vy picks the vertical animation before vx is checked, so sideways motion
			// in the air never shows run.
			if (actor.physicComponent.vy < 0)
			{
				actor.renderComponent.setAnim(monsterGoingUp);
			}
			else if (actor.physicComponent.vy > 0)
			{
				actor.renderComponent.setAnim(monsterGoingDown);
			}
			else if (actor.physicComponent.vx != 0)
			{
				actor.renderComponent.setAnim(monsterRun);
				actor.renderComponent.animView.rotation = 0;
				_rotationSpeed = 0;
			}
			else if (actor.physicComponent.vx == 0)
			{
				actor.renderComponent.setAnim(monsterIdle);
				actor.renderComponent.animView.rotation = 0;
				_rotationSpeed = 0;
			}
			// In the run and idle cases the rotation is already 0, so this yields zero speed. In
			// the air it eases any leftover tilt.
			rotateBackToNormal();
		}
		else if (crntAnimId == monsterRebound1 || crntAnimId == monsterRebound2 || crntAnimId == monsterRebound3)
		{
			// The hit pose only counts down once the spin has slowed below 2.
			if (Math.abs((float)_rotationSpeed) < 2)
			{
				_waitOnHitFrame -= GameSpeed.getSpeed();
			}
			if (_waitOnHitFrame <= 0)
			{
				// Half of the remaining spin becomes the starting tilt of the recover animation.
				actor.renderComponent.animView.rotation = _rotationSpeed * 0.5f;
				actor.renderComponent.setAnim(monsterRecover);
				actor.renderComponent.animView.addEndCallback(new Callback(new ActionCallable(squash), this, null));
				// Recover ends with a squash, then idle; the recursive call then picks the motion
				// animation.
				actor.renderComponent.animView.addEndCallback(new Callback(new ActionCallable(() => actor.renderComponent.setAnim(monsterIdle)), actor.renderComponent, new UnityScript.Lang.Array(new object[] { monsterIdle })));
				setAnimFromPhysics();
				// The recursive call has already added rotation and refreshed the view, so
				// returning avoids doing that twice this frame.
				return;
			}
			// Spin decays 5% per frame while in the hit pose.
			_rotationSpeed *= 0.95f;
		}
		else if (crntAnimId == monsterGoingUp)
		{
			if (actor.physicComponent.vy > 0)
			{
				// Once vy turns positive, the up-to-down animation plays once, and its end
				// callback switches to going down.
				setAnimTransitTo(monsterUpToDown, monsterGoingDown);
			}
			rotateBackToNormal();
		}
		else if (crntAnimId == monsterGoingDown || crntAnimId == monsterUpToDown)
		{
			if (actor.physicComponent.vy == 0)
			{
				// At vy 0 this switches to run; on the next frame the idle/run branch picks idle
				// if vx is also 0.
				actor.renderComponent.setAnim(monsterRun);
			}
			rotateBackToNormal();
		}
		// Rotation accumulates speed each frame, so rotateBackToNormal eases it 10% toward
		// upright.
		actor.renderComponent.animView.rotation = actor.renderComponent.animView.rotation + _rotationSpeed;
		refreshScaleBasedOnVx();
		actor.renderComponent.animView.refresh();
	}
	
	
	public virtual void refreshScaleBasedOnVx()
	{
		// With vx at zero the current facing is kept.
		if (actor.physicComponent.vx > 0)
		{
			if (actor.renderComponent.animView.scaleX < 0)
			{
				actor.renderComponent.animView.scaleX *= -1;
			}
		}
		else if (actor.physicComponent.vx < 0)
		{
			if (actor.renderComponent.animView.scaleX > 0)
			{
				actor.renderComponent.animView.scaleX *= -1;
			}
		}
	}
	
	
	private void rotateBackToNormal()
	{
		// Above 180 turns forward to 360, avoiding a long spin back through zero.
		if (actor.renderComponent.animView.rotation > 180)
		{
			// Example: at rotation 350 the speed becomes 1 per frame, and at 20 it becomes -2.
			_rotationSpeed = (360 - actor.renderComponent.animView.rotation) * 0.1f;
		}
		else
		{
			_rotationSpeed = (0 - actor.renderComponent.animView.rotation) * 0.1f;
		}
	}
	
	
	public virtual void setAnimRandomHit()
	{
		// Starting from the current id forces at least one roll, so a new hit never repeats the
		// hit pose already showing.
		var newAnimId = actor.renderComponent.animView.animId;
		// Rerolls until the hit animation differs from the current one; each roll has about a
		// one-third chance per animation.
		while (newAnimId == actor.renderComponent.animView.animId)
		{
			var rand = Math.random();
			if (rand < 0.33f)
			{
				newAnimId = monsterRebound1;
			}
			else if (rand < 0.66f)
			{
				newAnimId = monsterRebound2;
			}
			else
			{
				newAnimId = monsterRebound3;
			}
		}
		actor.renderComponent.setAnim(newAnimId);
		// Hit pose holds 25 frames at normal speed once the spin slows.
		_waitOnHitFrame = 25;
		// Running the logic now applies the new pose's rotation and facing in the same frame.
		setAnimFromPhysics();
	}
	
	
	public virtual void setRotationTorque(double force)
	{
		// Spin speed lies between force and 2×force.
		_rotationSpeed = Math.random() * force + force;
	}
	
	
	private void squash()
	{
		var squash = EffectSquash.addToActor(actor);
		squash.numRevolution = 1;
	}
	
	
	private void setAnimTransitTo(int anim1, int anim2)
	{
		actor.renderComponent.setAnim(anim1);
		// anim2 starts only when anim1 reaches its end, through the view's end callback.
		actor.renderComponent.animView.addEndCallback(new Callback(new ActionCallable(() => actor.renderComponent.setAnim(anim2)), actor.renderComponent, new UnityScript.Lang.Array(new object[] { anim2 })));
	}
	
	
	public virtual bool isInRandomHitAnim()
	{
		var crntAnimId = actor.renderComponent.animView.animId;
		// Uses the same three-id test as the hit branch of setAnimFromPhysics.
		var result = crntAnimId == monsterRebound1 || crntAnimId == monsterRebound2 || crntAnimId == monsterRebound3;
		return result;
	}
	
	
	public static HeroMonsterRendererLogic addToActor(Actor actor)
	{
		var result = new HeroMonsterRendererLogic();
		actor.addComponent(result);
		return result;
	}
}
