using UnityEngine;

[System.Serializable]
public class SFX_ROLLOVER : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_ROLLOVER() {
	}
	
	/// <summary>
	/// Cached per class; a missing asset returns null and is looked up again each call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ROLLOVER") as AudioClip;
		return _audioClip;
	}
}
