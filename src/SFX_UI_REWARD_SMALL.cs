using UnityEngine;

[System.Serializable]
public class SFX_UI_REWARD_SMALL : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_UI_REWARD_SMALL() {
	}
	
	/// <summary>
	/// Lazy load into a static field; a missing or wrongly typed asset returns null and retries.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_UI_REWARD_SMALL") as AudioClip;
		return _audioClip;
	}
}
