using UnityEngine;

[System.Serializable]
public class SFX_UI_OPEN_CHEST_BIG : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_UI_OPEN_CHEST_BIG() {
	}
	
	/// <summary>
	/// One cached clip for all instances; a null result from a missing or unloaded asset triggers a
	/// reload.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_UI_OPEN_CHEST_BIG") as AudioClip;
		return _audioClip;
	}
}
