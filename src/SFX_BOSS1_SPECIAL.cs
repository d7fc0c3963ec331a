/*
 * Gives the Sound base its clip, loaded from Resources on first use and cached statically.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_BOSS1_SPECIAL : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_BOSS1_SPECIAL") as AudioClip;
		return _audioClip;
	}
}
