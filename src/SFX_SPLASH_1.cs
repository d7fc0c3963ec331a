using UnityEngine;

[System.Serializable]
public class SFX_SPLASH_1 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_SPLASH_1() {
	}
	
	/// <summary>
	/// Loads on demand and caches; the path must match the resource name exactly, or null is
	/// returned.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_SPLASH_1") as AudioClip;
		return _audioClip;
	}
}
