/*
 * Wraps a TimerBehavior on its own GameObject, created on the first start call and reused after;
 * stop, reset and currentCount do nothing or return zero until then.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable] public class Timer {
	GameObject _goSource;
	TimerBehavior _timerBehavior;

	float _delay = 1;
	bool _goCreated = false; 
	
	public Timer() {
		Debug.Log("Timer Created");
		_goCreated = false;
	}
	
	public Timer( float delay)
	{
		_delay = delay;
		_goCreated = false;
	}
	
	public virtual void Destroy () {
		
		if(_goCreated) _timerBehavior.DisposeTimer();
		// Clearing the references and flag makes the next start build a new GameObject.
		_goSource=null;
		_timerBehavior=null;
		
		_goCreated = false;
	}
	
   public virtual void start() {
 		if(!_goCreated)
		{
			_goSource = new GameObject("Timer");
			_timerBehavior = (TimerBehavior) _goSource.AddComponent(typeof(TimerBehavior));
			_goCreated = true;
		}
		_timerBehavior.StartTimer();
    }
	
	public virtual void stop() {
		if(_goCreated) _timerBehavior.StopTimer();
    }
	
	public virtual void reset () {
		if(_goCreated) _timerBehavior.Reset();
	}
   
   public virtual void addEventListener(MetaFlashEvent e, ICallable fct ) {}
   public virtual void removeEventListener(MetaFlashEvent e, ICallable fct) {}

   public virtual float timePassed  {
 	  get
	  {
 		   // Checks the reference rather than the flag; Destroy clears both together.
 		   if(_timerBehavior==null)
			return 0;
 		   return _timerBehavior.timePassed ;
	  }
   }
   
   public virtual int currentCount {
 	  get
	  {
		if(!_goCreated) return 0;
 		// Counts whole delays passed, e.g. timePassed 2.5 with delay 500 gives floor(5) = 5.
 		float count= Math.floor(_timerBehavior.timePassed*1000/_delay);
		return (int) count;
	  }
   }
}
