/*
 * A List-backed container with array-style push, pop, shift, splice, length and an auto-growing
 * indexer. It acts as its own IComparer, so sort stores a delegate that Compare forwards to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class VectorFlash<T> : System.Collections.Generic.IComparer<T>{
	
	public T nullElem = default(T);
	
	public delegate int UnityScriptFct(T x, T y);
	
	public List<T> theProxy = new List<T>();

	/// <summary>
	/// This is set only by sort, so calling Compare before any sort throws NullReferenceException.
	/// </summary>
	private VectorFlash<T>.UnityScriptFct fct;

	public int Compare(T x, T y) {
        return fct(x, y);
    }
	
	public void push(T elem)
	{
		this.theProxy.Add(elem);
	}
			
	public T shift()
	{
		// Removing index 0 shifts every remaining element down, and on an empty list this throws
		// ArgumentOutOfRangeException.
		T result = this.theProxy[0];
		this.theProxy.RemoveAt(0);
		return result;
	}
	
	public T pop()
	{
		T result = this.theProxy[this.theProxy.Count - 1];
		this.theProxy.RemoveAt(this.theProxy.Count - 1);
		return result;
	}
	
	public void sort(VectorFlash<T>.UnityScriptFct theFct)
	{
        this.fct = theFct;
		this.theProxy.Sort(this);
	}
	
	public void splice(int index, int count)
	{
		this.theProxy.RemoveRange(index, count);
	}
	
	public int length
	{
		get
		{
			return this.theProxy.Count;
		}
	}
	
	public T this[int i]
	{
		get
		{
			// Indices past the end read as nullElem, but negative indices still throw.
			if (i >= this.theProxy.Count)
			{
				return this.nullElem;
			}
			return this.theProxy[i];
		}
		set
		{
			// Pads with nullElem up to index i, for example length 2 and setting [4] appends three
			// elements, then overwrites [4], giving length 5.
			while (this.length <= i)
			{
				this.theProxy.Add(this.nullElem);
			}
            this.theProxy[i] = value;
		}
	}
}
