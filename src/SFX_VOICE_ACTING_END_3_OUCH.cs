using UnityEngine;

[System.Serializable]
public class SFX_VOICE_ACTING_END_3_OUCH : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_VOICE_ACTING_END_3_OUCH() {
	}
	
	/// <summary>
	/// Cached across all instances; if Sfx/SFX_VOICE_ACTING_END_3_OUCH is missing, null returns and
	/// every call retries the load.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_VOICE_ACTING_END_3_OUCH") as AudioClip;
		return _audioClip;
	}
}
