using UnityEngine;

[System.Serializable]
public class SFX_VOICE_ACTING_END_1_SCARED : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_VOICE_ACTING_END_1_SCARED() {
	}
	
	/// <summary>
	/// Shared static cache; if Sfx/SFX_VOICE_ACTING_END_1_SCARED is absent, null returns and every
	/// call tries the load again.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_VOICE_ACTING_END_1_SCARED") as AudioClip;
		return _audioClip;
	}
}
