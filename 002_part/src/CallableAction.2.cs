using System;

public class CallableAction : Boo.Lang.ICallable
{
	private readonly Action<object[]> _action;

	public CallableAction(Action action)
	{
		_action = args => action();
	}

	public CallableAction(Action<object[]> action)
	{
		_action = action;
	}

	/// <summary>
	/// Always returns null, so a caller expecting a result from the callable gets nothing back.
	/// </summary>
	public object Call(object[] args)
	{
		_action(args);
		return null;
	}
}
