/*
 * Holds the static volume and mute settings that FlashSfx reads, a static instance that plays
 * sounds, and a list of the JukeboxSfxComponents attached to it. addComponent and removeComponent
 * keep allMusic in step with the actor's components. fadeToMusic fades the listed components out
 * and starts one music component from silence, remembered as currentMusicComponent. encode and
 * decode carry the four settings in a Hashtable.
 */
using System;
using System.Collections;
using Array = UnityScript.Lang.Array;

[Serializable]
public class JukeBox : Actor
{
	[NonSerialized]
	public static float SFX_VOLUME = 1;
	[NonSerialized]
	public static float MUSIC_VOLUME = 1;
	[NonSerialized]
	public static bool SFX_MUTED;
	[NonSerialized]
	public static bool MUSIC_MUTED;
	[NonSerialized]
	static JukeBox instance;
	[NonSerialized]
	public static VectorFlash<JukeboxSfxComponent> allMusic = new VectorFlash<JukeboxSfxComponent>();
	[NonSerialized]
	public static JukeboxSfxComponent currentMusicComponent;

	public JukeBox()
	{
		// The most recently constructed JukeBox becomes the static instance used by playSound and
		// fadeToMusic.
		instance = this;
	}
	public override void removeComponent(ActorComponent component)
	{
		base.removeComponent(component);
		var comp = component as JukeboxSfxComponent;
		if (comp != null) {
			for (int i = 0; i < allMusic.length; i++) {
				if (allMusic[i] == comp) allMusic.splice(i, 1);
			}
		}
	}
	public override ActorComponent addComponent(ActorComponent component)
	{
		ActorComponent res = base.addComponent(component);
		var comp = component as JukeboxSfxComponent ;
		if (comp != null) allMusic.push(comp);
		return res;
	}

	public static void muteMusic()
	{ 
	}
	public static JukeboxSfxComponent playSound(int iSfx)
	{
		return playSoundLoop(iSfx, instance, false);
	}
	public static JukeboxSfxComponent playSoundLoop(int iSfx, Actor actor, bool isLooping)
	{
		return JukeboxSfxComponent.addToActor(actor, iSfx, false, isLooping);
	}
	
	public static JukeboxSfxComponent fadeToMusic(int iSfx, int numFrame)
	{
		// Asking for the music that is already current returns it unchanged, so it is neither
		// restarted nor faded.
		if (currentMusicComponent != null && currentMusicComponent.sfxView.idSfx == iSfx) {
			return currentMusicComponent;
		} else {
			fadeAllMusicToDestroy(numFrame);
			JukeboxSfxComponent comp = JukeboxSfxComponent.addToActor(instance, iSfx, true, true);
			comp.gotoVolume = 1;
			// Example: numFrame 20 gives 0.05, and a zero or negative count gives 1.
			comp.gotoVolumeMod = numFrame > 0 ? 1 / (numFrame + 0f) : 1;
			// Setting volume 0 and refreshing at once makes the new music start silent, with
			// gotoVolume 1 as its target.
			comp.sfxView.volume = 0;
			comp.sfxView.refresh();
			currentMusicComponent = comp;
			return comp;
		}
	}
	public static void fadeAllMusicToDestroy(int numFrame)
	{
		int len = allMusic.length;
		for (int i = 0; i < len; i++) {
			allMusic[i].fadeToDestroy(numFrame);
		}
		currentMusicComponent = null;
	}
	public virtual System.Collections.Hashtable encode()
	{
		System.Collections.Hashtable returnObj = new System.Collections.Hashtable();
		returnObj["SFX_VOLUME"] = SFX_VOLUME;
		returnObj["MUSIC_VOLUME"] = MUSIC_VOLUME;
		returnObj["SFX_MUTED"] = SFX_MUTED;
		returnObj["MUSIC_MUTED"] = MUSIC_MUTED;
		return returnObj;
	}
	public virtual void decode(System.Collections.Hashtable obj)
	{
		if (obj == null) return;
		// A missing key yields 0 or false, since Convert maps null to those defaults.
		SFX_VOLUME = 	Convert.ToSingle(obj["SFX_VOLUME"]);
		MUSIC_VOLUME = 	Convert.ToSingle(obj["MUSIC_VOLUME"]);
		SFX_MUTED = 	Convert.ToBoolean(obj["SFX_MUTED"]);
		MUSIC_MUTED = 	Convert.ToBoolean(obj["MUSIC_MUTED"]);
	}
	public static JukeBox getInstance()
	{
		return instance;
	}
}
