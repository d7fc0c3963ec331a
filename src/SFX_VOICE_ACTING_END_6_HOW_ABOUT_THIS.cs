/*
 * Loads its voice clip from Resources the first time it is asked and keeps it for every instance.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_VOICE_ACTING_END_6_HOW_ABOUT_THIS : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_VOICE_ACTING_END_6_HOW_ABOUT_THIS") as AudioClip;
		return _audioClip;
	}
}
