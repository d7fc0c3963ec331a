using System;
using UnityEngine;

[Serializable]
public class AnimationManager
{
	[NonSerialized]
	public static FlashAnimationCache factoryCache = new FlashAnimationCache();
	[NonSerialized]
	static FlashAnimationArray _activeFactoryObjects = new FlashAnimationArray();
	
	public static FlashAnimation createAnimation(int idAnim)
	{
		var anim = factoryCache.GetFactoryObject(idAnim);
		anim.iInArray = _activeFactoryObjects.length;
		_activeFactoryObjects.push(anim);
		return anim;
	}
	
	/// <summary>
	/// Returns the animation to its type's pool, then removes it from the active list, shifting
	/// later entries down one slot and renumbering their iInArray so indices stay equal to
	/// positions.
	/// </summary>
	public static void destroy(FlashAnimation animation)
	{
		factoryCache.AddToCache(animation);
		bool isInArray = false;
		int cacheStart = 0;
		// Fast path: a stored index that still points at this animation lets the shift start there
		// instead of scanning from zero.
		if (animation.iInArray >= 0 && animation.iInArray < _activeFactoryObjects.length && animation == _activeFactoryObjects.vectorArray[animation.iInArray])
		{
			cacheStart = animation.iInArray;
			isInArray = true;
		}
		int i = cacheStart;
		while (i < _activeFactoryObjects.length - 1)
		{
			if (!isInArray && _activeFactoryObjects.vectorArray[i] == animation)
				isInArray = true;
			if (isInArray)
			{
				_activeFactoryObjects.vectorArray[i] = _activeFactoryObjects.vectorArray[i + 1];
				if (_activeFactoryObjects.vectorArray[i] != null)
					_activeFactoryObjects.vectorArray[i].iInArray = i;
			}
			++i;
		}
		// Only when found: after the loop i is the last slot, which is cleared before the length
		// shrinks.
		if (isInArray)
		{
			animation.iInArray = -1;
			_activeFactoryObjects.vectorArray[i] = null;
			--_activeFactoryObjects.length;
		}
	}
	
	public static FlashAnimationArray activeFactoryObjects  { get { return _activeFactoryObjects; } }
}
