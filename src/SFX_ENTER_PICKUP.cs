using UnityEngine;

[System.Serializable]
public class SFX_ENTER_PICKUP : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_ENTER_PICKUP() {
	}
	
	/// <summary>
	/// First call loads Sfx/SFX_ENTER_PICKUP; later calls reuse it unless it came back null or was
	/// unloaded.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENTER_PICKUP") as AudioClip;
		return _audioClip;
	}
}
