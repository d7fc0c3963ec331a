/*
 * Base behaviour attached to an Actor: update() calls the virtual start() once before the first
 * update, so subclasses that call base.update() get their own start() run lazily; destroy() only
 * sets a flag.
 */
using System;

[Serializable]
public class ActorComponent
{
	public Actor actor;
	public bool enabled = true;
	public bool started;
	public bool destroyed;
	public string debugInfo = string.Empty;
	
	public ActorComponent()
	{
		enabled = true;
		debugInfo = string.Empty;
		started = false;
	}
	
	public virtual void start()
	{
		started = true;
	}
	
	public virtual void update()
	{
		if (!started)
			start ();
	}
	
	public virtual void refresh()
	{
	}
	
	public virtual void destroy()
	{
		destroyed = true;
	}
	
	public virtual void destroyAndRemoveFromActor()
	{
		actor.removeComponent(this);
	}
	
}
