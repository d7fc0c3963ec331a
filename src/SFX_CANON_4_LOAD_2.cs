using UnityEngine;

[System.Serializable]
public class SFX_CANON_4_LOAD_2 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_CANON_4_LOAD_2() {
	}
	
	/// <summary>
	/// Loaded on first use; if the asset is absent this returns null and attempts the load again
	/// next time.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_CANON_4_LOAD_2") as AudioClip;
		return _audioClip;
	}
}
