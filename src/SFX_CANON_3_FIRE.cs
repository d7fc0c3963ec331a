using UnityEngine;

[System.Serializable]
public class SFX_CANON_3_FIRE : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_CANON_3_FIRE() {
	}
	
	/// <summary>
	/// Cached per class after the first call; a failed load gives null, so the lookup repeats next
	/// time.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_CANON_3_FIRE") as AudioClip;
		return _audioClip;
	}
}
