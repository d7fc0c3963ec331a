/*
 * Adapts plain delegates to ICallable so they can be passed where a callable is expected, such as
 * event listeners and Callback objects; each wrapper ignores the delegate's result and returns
 * null. Equality goes by the wrapped delegate, so two wrappers built from the same method on the
 * same object compare equal, as when UIBase builds a fresh wrapper to remove a listener.
 */
using System;
using Boo.Lang;

public class ActionCallable : ICallable
{
	private readonly Action _action;

	public ActionCallable(Action action)
	{
		_action = action;
	}

	public object Call(object[] args)
	{
		_action();
		return null;
	}

	public override bool Equals(object obj)
	{
		ActionCallable other = obj as ActionCallable;
		return other != null && Equals(_action, other._action);
	}

	public override int GetHashCode()
	{
		return (_action != null) ? _action.GetHashCode() : 0;
	}
}

public class EventCallable<T> : ICallable
{
	private readonly Action<T> _action;

	public EventCallable(Action<T> action)
	{
		_action = action;
	}

	public object Call(object[] args)
	{
		// The first argument is used only when it is present and of type T; a null array, an empty
		// array, a null first element or one of another type all give default(T).
		T arg = (args != null && args.Length > 0 && args[0] is T) ? (T)args[0] : default(T);
		_action(arg);
		return null;
	}

	public override bool Equals(object obj)
	{
		EventCallable<T> other = obj as EventCallable<T>;
		return other != null && Equals(_action, other._action);
	}

	public override int GetHashCode()
	{
		return (_action != null) ? _action.GetHashCode() : 0;
	}
}
