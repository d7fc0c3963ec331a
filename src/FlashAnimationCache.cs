/*
 * Per-type pools of FlashAnimation objects, stored in an array indexed by type id and sized by
 * AnimationFactory.getNbClass(). GetFactoryObject takes the first pooled instance of a type, or
 * creates one and tags it with idInCache. AddToCache returns an instance under that tag and
 * records the id in _activeCacheId, so counting and clearing visit only pools that have been used.
 */
using System;
using UnityEngine;

[Serializable]
public class FlashAnimationCache
{
	FlashAnimationArray[] _cache;
	intArray _activeCacheId;
	
	public FlashAnimationCache()
	{
		_cache = new FlashAnimationArray[AnimationFactory.getNbClass()];
		_activeCacheId = new intArray();
	}
	
	public virtual FlashAnimation GetFactoryObject(int instanceType)
	{
		FlashAnimation cacheObject = null;
		var cache = _cache[instanceType];
		if (cache != null && cache.length > 0)
			cacheObject = cache.shift();
		else
		{
			cacheObject = AnimationFactory.createAnimationInstance(instanceType);
			cacheObject.idInCache = instanceType;
		}
		return cacheObject;
	}
	
	public virtual void AddToCache(FlashAnimation gameElement)
	{
		var idCache = gameElement.idInCache;
		var cache = _cache[idCache];
		if (cache == null)
		{
			_cache[idCache] = new FlashAnimationArray();
			cache = _cache[idCache];
		}
		cache.push(gameElement);
		_activeCacheId.AddIfNotIn(idCache);
	}
	
	public virtual int GetNbInCacheById(int id)
	{
		var cache = _cache[id];
		return cache != null ? cache.length : 0;
	}
	
	public virtual void ClearCache()
	{
		FlashAnimationArray cache = null;
		for (int i = 0; i < _activeCacheId.length; i++)
		{
			cache = _cache[_activeCacheId.vectorArray[i]];
			// Drains each used pool by passing every animation to SymbolManager before emptying
			// the list.
			while (cache.length > 0)
				SymbolManager.getInstance().CacheDisplayObject(cache.pop());
			cache.Clear();
		}
		_activeCacheId.Clear();
	}
	
	public virtual int GetNbInCache()
	{
		var nbInCache = 0;
		for (int i = 0; i < _activeCacheId.length; i++)
			nbInCache += GetNbInCacheById(_activeCacheId.vectorArray[i]);
		return nbInCache;
	}
	
}
