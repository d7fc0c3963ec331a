using UnityEngine;

[System.Serializable]
public class SFX_UI_BTN_PRESS : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_UI_BTN_PRESS() {
	}
	
	/// <summary>
	/// Lazy load of Sfx/SFX_UI_BTN_PRESS; a null result leaves the cache empty for the next
	/// attempt.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_UI_BTN_PRESS") as AudioClip;
		return _audioClip;
	}
}
