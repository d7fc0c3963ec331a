/*
 * Fires a callback once a set time has passed. DoCallbackAfter stores the start time, the wait and
 * the callback, and Update polls each frame, then fires and disarms. Init keeps only the first
 * initialized instance's object across loads.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioEventListener : MonoBehaviour
{
	[NonSerialized]
	private static bool _dontDestroyDone;

	private bool _isCached;

	public float wait;

	public float timeWhenStarted;

	public Callback myCallback;

	public bool startWait;

	public virtual void Init()
	{
		if (!_dontDestroyDone)
		{
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
			_dontDestroyDone = true;
		}
	}

	public virtual void DoCallbackAfter(float timeOfClip, Callback c)
	{
		timeWhenStarted = Time.time;
		wait = timeOfClip;
		myCallback = c;
		startWait = true;
	}

	public virtual void Cache(AudioSource au)
	{
		UnityEngine.Object.Destroy(au);
		UnityEngine.Object.Destroy(this);
	}

	public virtual void UnCache(AudioSource au)
	{
	}

	public virtual void Update()
	{
		if (startWait)
		{
			float elapsed = Time.time - timeWhenStarted;
			// Fires once elapsed reaches wait; a wait of 2 armed at time 10 fires on the first
			// frame at time 12 or later.
			if (!(wait > elapsed) && myCallback != null)
			{
				myCallback.DoCallback();
				myCallback = null;
				startWait = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
