/*
 * Caches its clip in a static field shared by all instances; a failed load is retried next call.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_METEOR_STRIKE_1 : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_METEOR_STRIKE_1") as AudioClip;
		return _audioClip;
	}
}
