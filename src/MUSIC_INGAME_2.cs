/*
 * Gives the Sound base its clip, loaded from Resources on first use and cached statically.
 */
using System;
using UnityEngine;

[Serializable]
public class MUSIC_INGAME_2 : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/MUSIC_INGAME_2") as AudioClip;
		return _audioClip;
	}
}
