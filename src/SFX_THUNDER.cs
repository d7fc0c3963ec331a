/*
 * Supplies one clip, loaded lazily from Resources and shared by every instance of this class.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_THUNDER : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_THUNDER") as AudioClip;
		return _audioClip;
	}
}
