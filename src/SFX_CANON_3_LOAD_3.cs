using UnityEngine;

[System.Serializable]
public class SFX_CANON_3_LOAD_3 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_CANON_3_LOAD_3() {
	}
	
	/// <summary>
	/// Shared by all instances; a failed cast or a missing asset gives null, and the next call
	/// reloads.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_CANON_3_LOAD_3") as AudioClip;
		return _audioClip;
	}
}
