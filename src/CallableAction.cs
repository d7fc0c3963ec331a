using System;
using Boo.Lang;

/// <summary>
/// Adapts a plain Action to Boo's ICallable so delegates can be handed to Callback and wait
/// effects; Call passes args only to an Action<object[]> and always returns null.
/// </summary>
public sealed class CallableAction : ICallable
{
	private readonly Action<object[]> action;

	public CallableAction(Action action)
	{
		this.action = args => action();
	}

	public CallableAction(Action<object[]> action)
	{
		this.action = action;
	}

	public object Call(object[] args)
	{
		action(args);
		return null;
	}
}
