using UnityEngine;

[System.Serializable]
public class SFX_ENEMY_DIE_3 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_ENEMY_DIE_3() {
	}
	
	/// <summary>
	/// Cached per class; a failed load returns null and is attempted again next call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_DIE_3") as AudioClip;
		return _audioClip;
	}
}
