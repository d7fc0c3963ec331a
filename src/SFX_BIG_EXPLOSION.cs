using UnityEngine;

[System.Serializable]
public class SFX_BIG_EXPLOSION : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_BIG_EXPLOSION() {
	}
	
	/// <summary>
	/// Clip is cached per class; a missing or wrongly typed asset yields null and is reloaded next
	/// time.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_BIG_EXPLOSION") as AudioClip;
		return _audioClip;
	}
}
