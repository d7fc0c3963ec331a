using UnityEngine;

[System.Serializable]
public class SFX_DELETE : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_DELETE() {
	}
	
	/// <summary>
	/// Cached per class; the resource path must match the asset name exactly, or null is returned.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_DELETE") as AudioClip;
		return _audioClip;
	}
}
