/*
 * A growable list of ints in which only the first length slots of vectorArray count. Clear just
 * resets length, and push adds 10 slots as soon as the array fills, so a free slot always remains.
 */
using System;

[Serializable]
public class intArray
{
	public int[] vectorArray;
	public int length = 0;

	public virtual void push(int n)
	{
		if (vectorArray == null)
			vectorArray = new int[10];
		vectorArray[length] = n;
		length++;
		if (length >= vectorArray.Length)
			System.Array.Resize(ref vectorArray, vectorArray.Length + 10);
	}

	public virtual void Clear()
	{
		length = 0;
	}

	public virtual void AddIfNotIn(int n)
	{
		for (int i = 0; i < length; i++)
		{
			if (vectorArray[i] == n)
				return;
		}
		push(n);
	}
}
