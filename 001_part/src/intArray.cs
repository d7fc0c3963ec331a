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
		{
			int[] buffer = new int[vectorArray.Length + 10];
			for (int i = 0; i < vectorArray.Length; i++)
				buffer[i] = vectorArray[i];
			vectorArray = buffer;
		}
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
