using UnityEngine;

[System.Serializable]
public class SFX_ENTER_CANON : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_ENTER_CANON() {
	}
	
	/// <summary>
	/// Lazy load into a static field; a null clip, from a missing asset or an unloaded object,
	/// triggers a reload.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENTER_CANON") as AudioClip;
		return _audioClip;
	}
}
