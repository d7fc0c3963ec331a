/*
 * Component with no behaviour beyond ActorComponent; addToActor creates one and attaches it.
 */
using System;
using UnityEngine;

[Serializable]
public class LogicLostFocus : ActorComponent
{
	
	public LogicLostFocus()
	{
	}
	
	public static LogicLostFocus addToActor(Actor actor)
	{
		var component = new LogicLostFocus();
		actor.addComponent(component);
		return component;
	}
	
}
