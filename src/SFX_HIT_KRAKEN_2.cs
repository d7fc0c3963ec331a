using UnityEngine;

[System.Serializable]
public class SFX_HIT_KRAKEN_2 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_HIT_KRAKEN_2() {
	}
	
	/// <summary>
	/// One clip shared by every instance; a null result, whether missing or unloaded, is reloaded
	/// on the next call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_HIT_KRAKEN_2") as AudioClip;
		return _audioClip;
	}
}
