using UnityEngine;

[System.Serializable]
public class SFX_LAST_BOSS_INTRO : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_LAST_BOSS_INTRO() {
	}
	
	/// <summary>
	/// Loads once and reuses; the path must match the resource name exactly, or null is returned
	/// and retried.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_LAST_BOSS_INTRO") as AudioClip;
		return _audioClip;
	}
}
