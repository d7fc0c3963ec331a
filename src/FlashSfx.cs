/*
 * Wraps a Sound for playback with its own volume, scaled by the JukeBox music or effects settings.
 * play opens a channel through the shared SoundTransform, refresh clamps volume and pushes any
 * change in total volume to that channel, and stop ends it. _isPlaying guards both play and stop.
 * For one-shot sounds, a completion handler sets hasFinishedPlaying.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FlashSfx
{
	public Sound sound;
	public bool looping;
	public float volume;
	public float startTime;
	public string debugSoundName;
	public int idSfx;
	
	SoundTransform _soundTransform;
	float _oldVolume;
	bool _isMusic;
	bool _isPlaying;
	bool _hasFinishedPlaying;
	SoundChannel _soundChannel;
	
	
	public FlashSfx(Sound s, bool pIsMusic)
	{
        volume = 1;
        debugSoundName = string.Empty;
	    idSfx = -1;
        _oldVolume = 1;
		
		_isMusic = pIsMusic;
		sound = s;
		
		// Starting _oldVolume from the transform means refresh writes to the channel only after
		// the total volume actually changes.
		_soundTransform = new SoundTransform(getTotalVolume());
		_oldVolume = _soundTransform.volume;
		
		if(VersionInfo.isDebug) {
		}
	}
	
	public virtual void destroy()
	{
		stop();
	}
	
	public virtual void play() {
		if (_isPlaying) return;
		
		
		// Looping sounds request int.MaxValue repeats, and one-shot sounds play once.
		int howManyTime = looping ? int.MaxValue : 1;
		
		
		_soundChannel = sound.play(startTime, howManyTime, _soundTransform);
		_hasFinishedPlaying = false;
		
		// _isPlaying stays false when no channel comes back, so stop then does nothing. It is not
		// reset on completion, so play won't restart the sound until stop is called.
		if (_soundChannel != null) {
			_isPlaying = true;
			if (!looping) _soundChannel.addEventListener(FlashEvent.SOUND_COMPLETE, new HandlerCallable<FlashEvent>(onSoundComplete));
		}
	}

	void onSoundComplete(FlashEvent e)
	{
		if (!looping) _hasFinishedPlaying = true;
	}
	public virtual void refresh()
	{
		if (volume > 1) volume = 1;
		if (volume < 0) volume = 0;
		float newVol = getTotalVolume();
		
		if (_oldVolume != newVol) {
			_oldVolume = newVol;
			_soundTransform.volume = newVol;
			_soundChannel.soundTransform = _soundTransform;
		}
	}
	
	public virtual void stop()
	{
		if (!_isPlaying) return;
		
		
		if (_soundChannel != null) {
			_soundChannel.stop();
			_soundChannel.removeEventListener(FlashEvent.SOUND_COMPLETE, new HandlerCallable<FlashEvent>(onSoundComplete));
		}
		
		_isPlaying = false;
	}
	
	public virtual float getTotalVolume()
	{
		// Example: volume 0.5 with MUSIC_VOLUME 0.8 gives 0.4, and a muted category gives 0
		// whatever the volumes.
		return isMusic
				? (JukeBox.MUSIC_MUTED ? 0 : volume * JukeBox.MUSIC_VOLUME)
					: (JukeBox.SFX_MUTED ? 0 : volume * JukeBox.SFX_VOLUME);
	}

    public virtual bool isMusic {
        get
        {
            return _isMusic;
        }
    }

    public virtual bool isSfx {
        get
        {
            return (!_isMusic);
        }
    }
	
	public virtual bool isPlaying { get { return _isPlaying;} }
	public virtual bool hasFinishedPlaying { get { return _hasFinishedPlaying;} }
}
