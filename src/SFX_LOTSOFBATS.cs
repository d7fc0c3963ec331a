using UnityEngine;

[System.Serializable]
public class SFX_LOTSOFBATS : Sound {
	
	//Load audio clip from resources folder to avoid memory leaks
	[System.NonSerialized]
	private static AudioClip _audioClip = null;
	
	public SFX_LOTSOFBATS() {
	}
	
	/// <summary>
	/// Static cache shared by instances; a missing asset makes every call return null and reload.
	/// </summary>
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_LOTSOFBATS") as AudioClip;
		return _audioClip;
	}
}
