/*
 * Actor component that plays one sound and moves its volume toward a target by a fixed step on
 * each update. It removes itself from its actor when the sound finishes, or, after fadeToDestroy,
 * when the volume reaches zero. addToActor creates the sound from SfxFactory, sets its id and
 * looping and starts it before attaching the component.
 */
using System;
using UnityEngine;

[Serializable]
public class JukeboxSfxComponent : ActorComponent
{
	public FlashSfx sfxView;
	public float gotoVolume = 1;
	public float gotoVolumeMod = 0.01f;
	bool destroyOnZeroVolume;
	
	public JukeboxSfxComponent(Sound sound, bool isMusic)
	{
		sfxView = new FlashSfx(sound, isMusic);
	}
	
	public override void destroy()
	{
		base.destroy();
		sfxView.destroy();
	}
	
	public virtual void fadeToDestroy(int nFrames)
	{
		destroyOnZeroVolume = true;
		fadeTo (0, nFrames);
	}
	
	public virtual void fadeTo(double volume, int nFrames)
	{
		gotoVolume = (float) volume;
		// Fading over 20 frames moves the volume by 0.05 per update, whatever the starting volume.
		gotoVolumeMod = 1f / nFrames;
	}
	
	public virtual void play()
	{
		if (destroyed)
			return;
		sfxView.play();
	}
	
	public virtual void stop()
	{
		if (destroyed)
			return;
		sfxView.stop();
	}
	
	public override void update()
	{
		base.update();
		updateVolume();
		checkIfMustDestroy();
	}
	
	void updateVolume()
	{
		// The volume moves one step per update, so it can land past the target when the distance
		// is not a whole number of steps.
		if (sfxView.volume > gotoVolume)
			sfxView.volume -= gotoVolumeMod;
		else if (sfxView.volume < gotoVolume)
			sfxView.volume += gotoVolumeMod;
	}
	
	void checkIfMustDestroy()
	{
		// refresh is skipped on the update that removes the component.
		bool destroyCondition = sfxView.hasFinishedPlaying;
		if (!destroyCondition)
			destroyCondition = destroyOnZeroVolume && sfxView.volume <= 0;
		if (destroyCondition)
			destroyAndRemoveFromActor();
		else
			sfxView.refresh();
	}
	
	public static JukeboxSfxComponent addToActor(Actor actor, int iSfx, bool isMusic, bool looping)
	{
		var sound = SfxFactory.createSound(iSfx);
		var component = new JukeboxSfxComponent(sound, isMusic);
		component.sfxView.idSfx = iSfx;
		component.sfxView.looping = looping;
		component.sfxView.play();
		actor.addComponent(component);
		return component;
	}
}
