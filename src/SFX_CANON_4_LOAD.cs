/*
 * Gives the Sound base its clip, loaded from Resources on first use and cached statically.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_CANON_4_LOAD : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_CANON_4_LOAD") as AudioClip;
		return _audioClip;
	}
}
