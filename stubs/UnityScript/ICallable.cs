// Stand-in for the Boo runtime (Boo.Lang): the ICallable interface.
namespace Boo.Lang
{
	public interface ICallable
	{
		object Call(object[] args);
	}
}
