/*
 * Caches its clip in a static field shared by all instances; a failed load is retried next call.
 */
using System;
using UnityEngine;

[Serializable]
public class MUSIC_UI_LOOP : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/MUSIC_UI_LOOP") as AudioClip;
		return _audioClip;
	}
}
