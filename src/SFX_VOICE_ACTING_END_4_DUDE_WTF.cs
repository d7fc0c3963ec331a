using UnityEngine;

[System.Serializable]
public class SFX_VOICE_ACTING_END_4_DUDE_WTF : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_VOICE_ACTING_END_4_DUDE_WTF() {
	}
	
	/// <summary>
	/// Shared static cache; if Sfx/SFX_VOICE_ACTING_END_4_DUDE_WTF is missing, every call returns
	/// null and retries the load.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_VOICE_ACTING_END_4_DUDE_WTF") as AudioClip;
		return _audioClip;
	}
}
