using UnityEngine;

[System.Serializable]
public class SFX_AQUA_MINE_EXPLOSING : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_AQUA_MINE_EXPLOSING() {
	}
	
	/// <summary>
	/// Lazy load; the path spelling must match the asset exactly, or null is returned each call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_AQUA_MINE_EXPLOSING") as AudioClip;
		return _audioClip;
	}
}
