/*
 * Plays one fixed audio resource, loaded on the first play unless Preload has already run.
 * Subclasses can override GetClip to pick another clip.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Sound
{
    private AudioClip _clip;
    private SoundChannel _sc;
    
    public Sound()
    {
    }
    
    protected virtual AudioClip GetClip()
    {
        return (AudioClip) Resources.Load("Sfx/MUSIC_GEEK");
    }
    
    public virtual void Preload()
    {
        _clip = GetClip();
    }
    
    public virtual SoundChannel play(float pos, int iLoop, SoundTransform st)
    {
        if (_clip == null)
        {
            this.Preload();
        }
        // Each call creates a new channel, and only the latest one is kept in _sc.
        _sc = new SoundChannel(this, pos, iLoop, st);
        _sc.Play();
        return _sc;
    }
    
    public virtual AudioClip clip
    {
        get
        {
            return _clip;
        }
    }
}
