using UnityEngine;

[System.Serializable]
public class SFX_UI_MEGAPUNCH_03 : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_UI_MEGAPUNCH_03() {
	}
	
	/// <summary>
	/// One clip shared by all instances; a null result means the load is attempted again on the
	/// next call.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_UI_MEGAPUNCH_03") as AudioClip;
		return _audioClip;
	}
}
