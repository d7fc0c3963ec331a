using UnityEngine;

[System.Serializable]
public class SFX_FLYING_CURRENCY_3 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_FLYING_CURRENCY_3() {
	}
	
	/// <summary>
	/// First call loads Sfx/SFX_FLYING_CURRENCY_3; a null result leaves the cache empty, so the
	/// next call loads again.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_FLYING_CURRENCY_3") as AudioClip;
		return _audioClip;
	}
}
