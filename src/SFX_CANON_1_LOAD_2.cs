using UnityEngine;

[System.Serializable]
public class SFX_CANON_1_LOAD_2 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_CANON_1_LOAD_2() {
	}
	
	/// <summary>
	/// Loads on first call and reuses; a null result from a missing asset or a failed cast is
	/// retried.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_CANON_1_LOAD_2") as AudioClip;
		return _audioClip;
	}
}
