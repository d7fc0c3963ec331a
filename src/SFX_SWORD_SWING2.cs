using UnityEngine;

[System.Serializable]
public class SFX_SWORD_SWING2 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_SWORD_SWING2() {
	}
	
	/// <summary>
	/// Loads Sfx/SFX_SWORD_SWING2 once; a missing or unloaded clip reads as null and triggers a
	/// reload.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_SWORD_SWING2") as AudioClip;
		return _audioClip;
	}
}
