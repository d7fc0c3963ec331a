using UnityEngine;

[System.Serializable]
public class SFX_ENEMY_DIE_1 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_ENEMY_DIE_1() {
	}
	
	/// <summary>
	/// Lazy static cache; a missing or wrongly typed asset makes this return null and retry.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_DIE_1") as AudioClip;
		return _audioClip;
	}
}
