using UnityEngine;

[System.Serializable]
public class SFX_REWARD_2 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_REWARD_2() {
	}
	
	/// <summary>
	/// Loads on first use and reuses after; a missing asset returns null and retries each call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_REWARD_2") as AudioClip;
		return _audioClip;
	}
}
