/*
 * Gives the Sound base its clip, loaded from Resources on first use and cached statically.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_UI_BTN_OK : Sound
{
	[NonSerialized]
	static AudioClip _audioClip=null;

	protected override AudioClip GetClip() {
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_UI_BTN_OK") as AudioClip;
		return _audioClip;
	}
}
