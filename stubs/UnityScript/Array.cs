// Stand-in for the UnityScript runtime (UnityScript.Lang): the dynamic Array class.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	[Serializable]
	public class Array : CollectionBase
	{
		public Array()
		{
		}

		public Array(IEnumerable items)
		{
			foreach (object item in items)
			{
				InnerList.Add(item);
			}
		}

		public Array(params object[] items) : this((IEnumerable)items)
		{
		}

		public static implicit operator Array(System.Array a)
		{
			return new Array((IEnumerable)a);
		}

		public int length
		{
			get
			{
				return InnerList.Count;
			}
		}

		public object this[int index]
		{
			get
			{
				return InnerList[index];
			}
			set
			{
				InnerList[index] = value;
			}
		}

		public int push(object value)
		{
			InnerList.Add(value);
			return InnerList.Count;
		}

		public int Push(object value)
		{
			return push(value);
		}

		public object pop()
		{
			object last = InnerList[InnerList.Count - 1];
			InnerList.RemoveAt(InnerList.Count - 1);
			return last;
		}

		public object shift()
		{
			object first = InnerList[0];
			InnerList.RemoveAt(0);
			return first;
		}

		public Array concat(ICollection items, params object[] more)
		{
			Array result = new Array((IEnumerable)InnerList);
			result.InnerList.AddRange(items);
			foreach (ICollection c in more)
			{
				result.InnerList.AddRange(c);
			}
			return result;
		}

		public void sort(Comparison<object> comparison)
		{
			object[] items = InnerList.ToArray();
			System.Array.Sort(items, comparison);
			InnerList.Clear();
			InnerList.AddRange(items);
		}

		public System.Array ToBuiltin(Type type)
		{
			return InnerList.ToArray(type);
		}
	}
}
