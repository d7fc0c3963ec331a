/*
 * Waits one frame, plays a full-screen movie that input can cancel, then invokes the callback if
 * one was set.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EldemexIntro : MonoBehaviour
{
	public Callback callback;

	public virtual IEnumerator Start()
	{
		yield return null;
		Handheld.PlayFullScreenMovie("EldemexIntro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
		if (callback != null)
		{
			callback.DoCallback();
		}
	}

	public virtual void Main()
	{
	}
}
