using UnityEngine;

[System.Serializable]
public class SFX_CANON_4_FIRE : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_CANON_4_FIRE() {
	}
	
	/// <summary>
	/// Loads once and reuses; a path not matching the resource name yields null and a retry per
	/// call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_CANON_4_FIRE") as AudioClip;
		return _audioClip;
	}
}
