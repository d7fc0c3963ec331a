using UnityEngine;

[System.Serializable]
public class SFX_VOICE_ACTING_END_2_OH_GOD : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_VOICE_ACTING_END_2_OH_GOD() {
	}
	
	/// <summary>
	/// Loads Sfx/SFX_VOICE_ACTING_END_2_OH_GOD once; if the clip is absent or unloaded, this
	/// returns null and reloads later.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_VOICE_ACTING_END_2_OH_GOD") as AudioClip;
		return _audioClip;
	}
}
