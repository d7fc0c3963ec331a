using UnityEngine;

[System.Serializable]
public class SFX_TRAP_SETTINGS : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_TRAP_SETTINGS() {
	}
	
	/// <summary>
	/// Loads once per class; a non-clip asset at this path yields null, and later calls retry.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_TRAP_SETTINGS") as AudioClip;
		return _audioClip;
	}
}
