/*
 * Caches its clip in a static field shared by all instances; a failed load is retried next call.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_UPGRADE_ATTITUDE : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_UPGRADE_ATTITUDE") as AudioClip;
		return _audioClip;
	}
}
