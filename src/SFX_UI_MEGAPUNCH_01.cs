using UnityEngine;

[System.Serializable]
public class SFX_UI_MEGAPUNCH_01 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_UI_MEGAPUNCH_01() {
	}
	
	/// <summary>
	/// Shared static cache; a null result from a missing asset or a failed cast means the next call
	/// tries loading again.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_UI_MEGAPUNCH_01") as AudioClip;
		return _audioClip;
	}
}
