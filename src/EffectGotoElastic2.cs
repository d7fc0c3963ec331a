/*
 * Springs an actor toward a target by changing its physics velocity, so it overshoots and swings
 * back. update pushes the velocity toward whichever side the target lies on. checkDirectionX then
 * tracks the side on both axes and counts a crossing whenever the side changes. Crossings raise
 * the push and damp the velocity until a maximum count stops the motion. By default the y axis has
 * no push and no crossing limit.
 */
using System;

[Serializable]
public class EffectGotoElastic2 : ActorComponent
{
	public Point @goto;

	public Point speed;

	public Point speedModAfterRevolution;

	private Point direction;

	private Point numRevolution;

	private Point numRevolutionMax;

	private bool skipFirstRevolutionX;

	private bool skipFirstRevolutionY;

	public EffectGotoElastic2()
	{
		@goto = new Point();
		speed = new Point();
		speedModAfterRevolution = new Point();
		direction = new Point();
		numRevolution = new Point();
		numRevolutionMax = new Point();
		speed.x = 5f;
		speed.y = 0f;
		speedModAfterRevolution.x = 1.25f;
		speedModAfterRevolution.y = 0f;
		direction.x = 0f;
		direction.y = 0f;
		numRevolutionMax.x = 3f;
		numRevolutionMax.y = -1f;
	}

	public override void start()
	{
		base.start();
		bool isLeftOfGoto = actor.px < @goto.x;
		bool isMovingLeft = actor.physicComponent.vx < 0f;
		// True when the actor starts heading away from the target; a zero velocity counts as not
		// moving left.
		skipFirstRevolutionX = isLeftOfGoto ? isMovingLeft : !isMovingLeft;
	}

	public override void update()
	{
		base.update();
		if (!(actor.px <= @goto.x))
		{
			actor.physicComponent.vx -= speed.x;
		}
		if (!(actor.px >= @goto.x))
		{
			actor.physicComponent.vx += speed.x;
		}
		if (!(actor.py <= @goto.y))
		{
			actor.physicComponent.vy -= speed.y;
		}
		if (!(actor.py >= @goto.y))
		{
			actor.physicComponent.vy += speed.y;
		}
		checkDirectionX();
	}

	private void checkDirectionX()
	{
		int sideX = actor.px <= @goto.x ? 1 : (-1);
		int sideY = actor.py <= @goto.y ? 1 : (-1);
		if (direction.x == 0f)
		{
			// On the first call the direction comes from the velocity sign rather than the side,
			// so an actor left of the target but moving left records a crossing on the next call;
			// skipFirstRevolutionX keeps that one from changing speed, though it still counts
			// toward the limit.
			direction.x = ((!(actor.physicComponent.vx <= 0f)) ? 1 : (-1));
		}
		else if (direction.x != sideX)
		{
			direction.x = sideX;
			numRevolution.x++;
			// With skip false and the defaults, crossings take speed from 5 to 6.25 and then
			// 7.8125, halving vx each time; the third crossing reaches the limit of 3 and sets
			// speed and vx to 0.
			if (!skipFirstRevolutionX || !(numRevolution.x <= 1f))
			{
				speed.x *= speedModAfterRevolution.x;
				actor.physicComponent.vx *= 0.5f;
			}
			// A limit of -1 means crossings are never capped.
			if (numRevolutionMax.x != -1f && !(numRevolution.x < numRevolutionMax.x))
			{
				speed.x = 0f;
				actor.physicComponent.vx = 0f;
			}
		}
		if (direction.y == 0f)
		{
			direction.y = ((!(actor.physicComponent.vy <= 0f)) ? 1 : (-1));
		}
		else if (direction.y != sideY)
		{
			direction.y = sideY;
			actor.physicComponent.vy *= 0.5f;
			numRevolution.y++;
			if (numRevolutionMax.y != -1f && !(numRevolution.y < numRevolutionMax.y))
			{
				speed.y = 0f;
				actor.physicComponent.vy = 0f;
			}
		}
	}

	public static EffectGotoElastic2 addToActor(Actor actor, int gotoX, int gotoY)
	{
		EffectGotoElastic2 effectGotoElastic = new EffectGotoElastic2();
		if (actor.physicComponent == null)
		{
			new Error("Actor must have a physicComponent");
		}
		effectGotoElastic.@goto.x = gotoX;
		effectGotoElastic.@goto.y = gotoY;
		actor.addComponent(effectGotoElastic);
		return effectGotoElastic;
	}
}
