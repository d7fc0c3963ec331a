/*
 * Waits one frame, plays the intro movie full screen so that input can cancel it, then runs any
 * assigned callback.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class IntroMovie : MonoBehaviour
{
	public Callback callback;

	public virtual IEnumerator Start()
	{
		yield return null;
		Handheld.PlayFullScreenMovie("Intro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
		if (callback != null)
		{
			callback.DoCallback();
		}
	}

	public virtual void Main()
	{
	}
}
