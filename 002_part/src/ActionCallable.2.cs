using System;

/// <summary>
/// Wraps a parameterless delegate so Boo callbacks can invoke it; arguments are ignored.
/// </summary>
public class ActionCallable : Boo.Lang.ICallable
{
	private readonly Action action;
	
	
	public ActionCallable(Action action)
	{
		this.action = action;
	}
	
	
	public object Call(object[] args)
	{
		action();
		return null;
	}
}
