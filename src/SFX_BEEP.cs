/*
 * Supplies the Sound base with the SFX_BEEP clip, loaded once from Resources and shared by all
 * instances.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX_BEEP : Sound
{

   	[NonSerialized]
   	static AudioClip        _audioClip=null;
	
    protected override AudioClip GetClip() {
		// A failed load leaves null, so the next call tries again.
		if(_audioClip==null) _audioClip = Resources.Load("Sfx/SFX_BEEP") as AudioClip;
		return _audioClip;
	}
}
