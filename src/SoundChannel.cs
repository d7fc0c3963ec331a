/*
 * Wraps one Unity AudioSource for a Sound and reports playback completion to registered listeners.
 * Every channel adds its own AudioSource and AudioEventListener to a single static GameObject,
 * which the first channel creates. Play starts the source and, unless it loops, hands the listener
 * a callback timed by the clip length that leads to OnSoundComplete. OnSoundComplete then runs
 * each stored callback in order. stop hands the source to the listener's cache and drops it; after
 * that, position reads -1 and ignores writes.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class SoundChannel
{
    [System.NonSerialized()]
    private  static GameObject _goSource;
    private AudioSource _audioSource;
    private AudioEventListener _audio;
    private float _pan;
    private SoundTransform _soundTransform;
    private Sound _sound;
    private CallbackArray _callbacks;
    private float _pos;
    
    private int _loop;
    
    /// <summary>
    /// Adapts OnSoundComplete to the ICallable shape that Callback takes; the arguments are
    /// ignored.
    /// </summary>
    private class SoundCompleteCallable : Boo.Lang.ICallable
    {
        private SoundChannel _channel;
        
        public SoundCompleteCallable(SoundChannel channel)
        {
            _channel = channel;
        }
        
        public object Call(object[] args)
        {
            _channel.OnSoundComplete();
            return null;
        }
    }
    
    public SoundChannel(Sound pSound, float pos, int loop, SoundTransform st)
    {
        _callbacks = new CallbackArray();
        if (_goSource == null)
        {
            _goSource = new GameObject("JukeBox");
        }
        _loop = loop;
        _pos = pos;
        _sound = pSound;
        _audioSource = (AudioSource) (_goSource.AddComponent(typeof(AudioSource)));
        _audio = (AudioEventListener) (_goSource.AddComponent(typeof(AudioEventListener)));
        _audio.Init();
        // Looping needs a loop count above 1; both 0 and 1 play once.
        _audioSource.loop = _loop > 1;
        _audioSource.clip = _sound.clip;
        _audioSource.volume = st.volume;
        _audioSource.playOnAwake = false;
        this.soundTransform = st;
    }
    
    public virtual void Play()
    {
        _audio.UnCache(_audioSource);
        _audioSource.Play();
        // Looping sources never schedule the completion callback, so SOUND_COMPLETE listeners
        // never fire for them.
        if (!(_audioSource.loop))
        {
            _audio.DoCallbackAfter(_sound.clip.length, new Callback(new SoundCompleteCallable(this), this, null));
        }
    }
    
    public virtual void OnSoundComplete()
    {
        for (int i = 0; i < _callbacks.length; i++)
        {
            Callback c = _callbacks.vectorArray[i];
            c.DoCallback();
        }
    }
    
    public virtual void stop()
    {
        // A second stop does nothing because the source is already null.
        if (_audioSource != null)
        {
            _audioSource.Stop();
            _audio.Cache(_audioSource);
            _audioSource = null;
        }
    }
    
    public virtual SoundTransform soundTransform
    {
        get
        {
            return _soundTransform;
        }
        set
        {
            _soundTransform = value;
            if (_audioSource != null)
            {
                _audioSource.volume = _soundTransform.volume;
            }
        }
    }
    
    public virtual float position
    {
        get
        {
            return (_audioSource == null) ? -1 : _audioSource.time;
        }
        set
        {
            if (_audioSource == null)
            {
                return;
            }
            _audioSource.time = value;
        }
    }
    
    public virtual AudioSource audioSource
    {
        get
        {
            return _audioSource;
        }
    }
    
    public virtual void addEventListener(MetaFlashEvent e, Boo.Lang.ICallable fct)
    {
        this.addEventListener(e, fct, true, 0, false);
    }
    
    public virtual void addEventListener(MetaFlashEvent e, Boo.Lang.ICallable fct, bool useCapture, int priority, bool weakReference)
    {
        // Only SOUND_COMPLETE, matched by instance, is stored. useCapture, priority and
        // weakReference are ignored, and the same function can be added twice.
        if (e == FlashEvent.SOUND_COMPLETE)
        {
            _callbacks.push(new Callback(fct, this, (UnityScript.Lang.Array) (new FlashEvent[]{new FlashEvent()})));
        }
    }
    
    public virtual void removeEventListener(MetaFlashEvent e, Boo.Lang.ICallable fct)
    {
        for (int i = 0; i < _callbacks.length; i++)
        {
            Callback c = _callbacks.vectorArray[i];
            if (RuntimeServices.EqualityOperator(c.fct, fct))
            {
                _callbacks.RemoveAt(i);
                // Steps back so that the entry shifted into slot i is checked too. Every entry
                // with an equal function is removed, whatever the event.
                i--;
            }
        }
    }
    
    public virtual void removeEventListener(MetaFlashEvent e, Boo.Lang.ICallable fct, bool useCapture)
    {
    }
}
