/*
 * Supplies one clip, loaded lazily from Resources and shared by every instance of this class.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_PICKUP_BREAK : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_PICKUP_BREAK") as AudioClip;
		return _audioClip;
	}
}
