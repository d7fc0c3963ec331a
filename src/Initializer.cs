/*
 * Drives startup by fading the screen to white over 16 frames, then adding the movie component,
 * and loading scene index 1 once the movie ends.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Initializer : MonoBehaviour
{
	private EldemexIntro _eldemexIntro;

	public virtual void Start()
	{
		FadeGUI.getInstance().FadeTo(16, Color.white, new Callback(new Func<IEnumerator>(StartMovie), this, null));
	}

	public virtual IEnumerator StartMovie()
	{
		// The component added here starts on its own and calls EndMovie after playback.
		_eldemexIntro = gameObject.AddComponent(typeof(EldemexIntro)) as EldemexIntro;
		_eldemexIntro.callback = new Callback(new Action(EndMovie), this, null);
		return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
	}

	public virtual void EndMovie()
	{
		StartPreloader();
	}

	public virtual void StartPreloader()
	{
		Application.LoadLevel(1);
	}

	public virtual void Main()
	{
	}
}
