/*
 * Supplies one clip, loaded lazily from Resources and shared by every instance of this class.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_HERO_CHARGE_UP_END : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_HERO_CHARGE_UP_END") as AudioClip;
		return _audioClip;
	}
}
