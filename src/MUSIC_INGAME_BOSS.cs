using UnityEngine;

[System.Serializable]
public class MUSIC_INGAME_BOSS : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public MUSIC_INGAME_BOSS() {
	}
	
	/// <summary>
	/// Lives in the Sfx folder though it is music; a missing asset returns null and is retried.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/MUSIC_INGAME_BOSS") as AudioClip;
		return _audioClip;
	}
}
