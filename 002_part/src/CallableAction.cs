using System;
using Boo.Lang;

/// <summary>
/// Adapts a plain Action to Boo's ICallable so delegates can be handed to Callback and wait
/// effects; Call ignores args and always returns null.
/// </summary>
internal sealed class CallableAction : ICallable
{
	private readonly Action action;

	public CallableAction(Action action)
	{
		this.action = action;
	}

	public object Call(object[] args)
	{
		action();
		return null;
	}
}
