/*
 * Supplies one voice clip, loaded lazily from Resources on first use and shared by every instance
 * of this class.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_VOICE_ACTING_END_8_JUSTLIKEINTHEBIBLE : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_VOICE_ACTING_END_8_JUSTLIKEINTHEBIBLE") as AudioClip;
		return _audioClip;
	}
}
