using UnityEngine;

[System.Serializable]
public class SFX_INTRO : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_INTRO() {
	}
	
	/// <summary>
	/// Loads Sfx/SFX_INTRO once, shared by all instances; a failed load gives null and is retried.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_INTRO") as AudioClip;
		return _audioClip;
	}
}
