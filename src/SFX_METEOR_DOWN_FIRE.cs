using UnityEngine;

[System.Serializable]
public class SFX_METEOR_DOWN_FIRE : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_METEOR_DOWN_FIRE() {
	}
	
	/// <summary>
	/// Loads Sfx/SFX_METEOR_DOWN_FIRE on first use; a null result, from a missing or wrongly typed
	/// asset, is retried.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_METEOR_DOWN_FIRE") as AudioClip;
		return _audioClip;
	}
}
