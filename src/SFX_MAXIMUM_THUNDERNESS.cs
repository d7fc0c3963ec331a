using UnityEngine;

[System.Serializable]
public class SFX_MAXIMUM_THUNDERNESS : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_MAXIMUM_THUNDERNESS() {
	}
	
	/// <summary>
	/// Loads Sfx/SFX_MAXIMUM_THUNDERNESS once; a non-AudioClip asset at that path casts to null and
	/// is retried.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_MAXIMUM_THUNDERNESS") as AudioClip;
		return _audioClip;
	}
}
