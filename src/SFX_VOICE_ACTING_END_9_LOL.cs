/*
 * Gives the Sound base its clip, loaded from Resources on first use and cached statically.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_VOICE_ACTING_END_9_LOL : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_VOICE_ACTING_END_9_LOL") as AudioClip;
		return _audioClip;
	}
}
