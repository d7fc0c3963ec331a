using UnityEngine;

[System.Serializable]
public class SFX_METEOR_STRIKE_2 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_METEOR_STRIKE_2() {
	}
	
	/// <summary>
	/// Loads on first use; a non-AudioClip or missing asset casts to null, and the load is retried.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_METEOR_STRIKE_2") as AudioClip;
		return _audioClip;
	}
}
