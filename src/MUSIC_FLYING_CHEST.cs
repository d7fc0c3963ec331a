using UnityEngine;

[System.Serializable]
public class MUSIC_FLYING_CHEST : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public MUSIC_FLYING_CHEST() {
	}
	
	/// <summary>
	/// Loads Sfx/MUSIC_FLYING_CHEST on first call; a missing or non-audio asset returns null and
	/// retries next call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/MUSIC_FLYING_CHEST") as AudioClip;
		return _audioClip;
	}
}
