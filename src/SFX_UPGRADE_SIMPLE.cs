using UnityEngine;

[System.Serializable]
public class SFX_UPGRADE_SIMPLE : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_UPGRADE_SIMPLE() {
	}
	
	/// <summary>
	/// Static cache of Sfx/SFX_UPGRADE_SIMPLE; a null result, from a missing or unloaded clip,
	/// triggers a fresh load.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_UPGRADE_SIMPLE") as AudioClip;
		return _audioClip;
	}
}
