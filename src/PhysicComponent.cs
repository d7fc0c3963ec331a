/*
 * Applies gravity, then velocity, to its actor on each update, scaled by game speed; at speed 1
 * with gravY 0.2, vy grows by 0.2 per update.
 */
using System;
using UnityEngine;

[Serializable]
public class PhysicComponent : ActorComponent
{
	public float vx;
	public float vy;
	public float gravY = 0.2f;
	
	public override void update()
	{
		base.update();
		vy += gravY * GameSpeed.getSpeed();
		actor.px += vx * GameSpeed.getSpeed();
		actor.py += vy * GameSpeed.getSpeed();
	}
	
	public static PhysicComponent addToActor(Actor actor)
	{
		var component = new PhysicComponent();
		actor.addComponent(component);
		return component;
	}
	
}
