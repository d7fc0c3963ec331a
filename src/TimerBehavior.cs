/*
 * Unity component that adds Time.deltaTime to timePassed on each Update while running. StopTimer
 * pauses without clearing the total, Reset sets it to zero, and DisposeTimer destroys the
 * component.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;


[Serializable]
public class TimerBehavior : MonoBehaviour {
	private bool _running ;
	public float timePassed ;
	public virtual void Start () {
	    timePassed = 0 ;
	}
	public virtual void StartTimer() {
        _running = true ;
    }
	public virtual void StopTimer() {
        _running = false ;
    }
	public virtual void Reset() {
        timePassed = 0 ;
    }
	public virtual void Update () {
	    if( _running ) timePassed += Time.deltaTime ;
	}

	public virtual void DisposeTimer () {
	    Destroy( this ) ;
	}
}
