/*
 * Each tick moves an actor a fixed fraction of the way toward another actor's position plus an
 * offset, without scaling by game speed.
 */
using System;

[Serializable]
public class FollowActorComponent : ActorComponent
{
	public Actor actorToFollow;

	public float easeX;

	public float easeY;

	public float offsetX;

	public float offsetY;

	public FollowActorComponent()
	{
		easeX = 0.1f;
		easeY = 0.1f;
	}

	public override void update()
	{
		base.update();
		// With the default 0.1, a follower at 0 with a target at 100 goes to 10, then 19, then
		// 27.1, slowing as it closes in.
		actor.px += (actorToFollow.px + offsetX - actor.px) * easeX;
		actor.py += (actorToFollow.py + offsetY - actor.py) * easeY;
	}

	public static FollowActorComponent addToActor(Actor actor, Actor actorToFollow)
	{
		FollowActorComponent followActorComponent = new FollowActorComponent();
		followActorComponent.actorToFollow = actorToFollow;
		actor.addComponent(followActorComponent);
		return followActorComponent;
	}
}
