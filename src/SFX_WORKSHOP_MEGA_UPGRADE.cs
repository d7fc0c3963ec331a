using UnityEngine;

[System.Serializable]
public class SFX_WORKSHOP_MEGA_UPGRADE : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_WORKSHOP_MEGA_UPGRADE() {
	}
	
	/// <summary>
	/// Loads Sfx/SFX_WORKSHOP_MEGA_UPGRADE on first use; a null result, whether missing or a
	/// non-clip asset, is retried on the next call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_WORKSHOP_MEGA_UPGRADE") as AudioClip;
		return _audioClip;
	}
}
