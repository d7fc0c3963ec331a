// Stand-in for the UnityScript runtime (UnityScript.Lang): UnityRuntimeServices.EmptyEnumerator.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static readonly IEnumerator EmptyEnumerator = new object[0].GetEnumerator();
	}
}
