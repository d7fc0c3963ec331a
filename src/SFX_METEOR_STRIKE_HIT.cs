using UnityEngine;

[System.Serializable]
public class SFX_METEOR_STRIKE_HIT : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_METEOR_STRIKE_HIT() {
	}
	
	/// <summary>
	/// Loads Sfx/SFX_METEOR_STRIKE_HIT once per class; a null result from a failed load is retried
	/// on later calls.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_METEOR_STRIKE_HIT") as AudioClip;
		return _audioClip;
	}
}
