/*
 * Loads its clip from Resources the first time it is asked and keeps it for every instance.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_CANON_5_FIRE : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_CANON_5_FIRE") as AudioClip;
		return _audioClip;
	}
}
