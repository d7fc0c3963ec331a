using UnityEngine;

[System.Serializable]
public class MUSIC_INGAME_3 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public MUSIC_INGAME_3() {
	}
	
	/// <summary>
	/// Music clip loaded from the Sfx folder; a null result is retried on the next call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/MUSIC_INGAME_3") as AudioClip;
		return _audioClip;
	}
}
