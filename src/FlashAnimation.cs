using System;

/// <summary>
/// Base of the generated animation classes. iInArray is the slot in AnimationManager's active
/// list, idInCache the animation id whose pool takes it back.
/// </summary>
[Serializable]
public class FlashAnimation : MovieClip
{
	public int iInArray;
	public int idInCache;
}
