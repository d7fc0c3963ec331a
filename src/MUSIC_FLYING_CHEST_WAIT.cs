/*
 * Sound that loads its clip from Resources on first request and caches it in a static shared by
 * all instances.
 */
using System;
using UnityEngine;

[Serializable]
public class MUSIC_FLYING_CHEST_WAIT : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/MUSIC_FLYING_CHEST_WAIT") as AudioClip;
		return _audioClip;
	}
}
