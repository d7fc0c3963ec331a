using System;

/// <summary>
/// Children are a doubly linked list from firstChild (drawn first, at the back) to lastChild.
/// </summary>
[Serializable]
public class DisplayObjectContainer : DisplayObject
{
	public DisplayObject firstChild;
	public DisplayObject lastChild;
	public bool mouseChildren;
	private int _numChildren;

	public DisplayObjectContainer()
	{
		mouseChildren = true;
	}

	public virtual int numChildren
	{
		get { return _numChildren; }
	}

	public virtual DisplayObject addChild(DisplayObject child)
	{
		return addChildAt(child, _numChildren);
	}

	/// <summary>
	/// A child added by code is no longer one of the timeline's children.
	/// </summary>
	public virtual DisplayObject addChildAt(DisplayObject child, int index)
	{
		if (child.parent != null)
			child.parent.removeChild(child);
		child.timelineMeta = null;
		Link(child, getChildAt(index));
		return child;
	}

	public virtual DisplayObject removeChild(DisplayObject child)
	{
		if (child.prevSibling != null)
			child.prevSibling.nextSibling = child.nextSibling;
		else
			firstChild = child.nextSibling;
		if (child.nextSibling != null)
			child.nextSibling.prevSibling = child.prevSibling;
		else
			lastChild = child.prevSibling;
		child.prevSibling = null;
		child.nextSibling = null;
		child.parent = null;
		_numChildren--;
		return child;
	}

	public virtual void setChildIndex(DisplayObject child, int index)
	{
		removeChild(child);
		Link(child, getChildAt(index));
	}

	public virtual int getChildIndex(DisplayObject child)
	{
		int i = 0;
		for (DisplayObject c = firstChild; c != null; c = c.nextSibling)
		{
			if (c == child)
				return i;
			i++;
		}
		return -1;
	}

	public virtual DisplayObject getChildAt(int index)
	{
		DisplayObject c = firstChild;
		for (int i = 0; i < index && c != null; i++)
			c = c.nextSibling;
		return c;
	}

	public virtual DisplayObject getChildByName(string childName)
	{
		for (DisplayObject c = firstChild; c != null; c = c.nextSibling)
			if (c.name == childName)
				return c;
		return null;
	}

	public virtual void GetAllShapeRecursively(ShapeObjectArray shapes)
	{
		for (DisplayObject c = firstChild; c != null; c = c.nextSibling)
		{
			if (c.isShapeObject)
				shapes.push((ShapeObject)c);
			else if (c is DisplayObjectContainer)
				((DisplayObjectContainer)c).GetAllShapeRecursively(shapes);
		}
	}

	/// <summary>
	/// Inserts child before next, or at the end when next is null. Its concatenated matrix must be
	/// rebuilt under the new parent.
	/// </summary>
	private void Link(DisplayObject child, DisplayObject next)
	{
		child.parent = this;
		child.nextSibling = next;
		if (next == null)
		{
			child.prevSibling = lastChild;
			if (lastChild != null)
				lastChild.nextSibling = child;
			else
				firstChild = child;
			lastChild = child;
		}
		else
		{
			child.prevSibling = next.prevSibling;
			if (next.prevSibling != null)
				next.prevSibling.nextSibling = child;
			else
				firstChild = child;
			next.prevSibling = child;
		}
		_numChildren++;
		child.transform.mustUpdateConcatenated = true;
	}
}
