/*
 * Starts a screen fade from a transparent colour to an opaque one through FadeGUI, and returns a
 * component that create itself never attaches to an actor. Once attached, it counts fadeOutTime
 * down by game speed on each update, then calls its own callback, if one is set, and removes
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class EffectFlashColorFadeIn : ActorComponent
{
	public float fadeOutTime;

	public float fadeOutTimeMax;

	public int color;

	public Callback callback;

	public EffectFlashColorFadeIn()
	{
		fadeOutTime = 60f;
		fadeOutTimeMax = 60f;
		color = 16777215;
	}

	public override void update()
	{
		base.update();
		// With the default of 60 and a speed of 1, the value reaches 0 on the 60th update and the
		// check below fires.
		fadeOutTime -= GameSpeed.getSpeed();
		if (!(fadeOutTime > 0f))
		{
			if (callback != null)
			{
				callback.call();
			}
			destroyAndRemoveFromActor();
		}
	}

	/// <summary>
	/// Fades from the transparent colour to opaque through FadeGUI, passing c as that fade's
	/// callback.
	/// </summary>
	public static EffectFlashColorFadeIn create(uint pColor, int fadeOutTime, Callback c)
	{
		Color fromColor = new Color(0f, 0f, 0f, 0f);
		Color toColor = new Color(0f, 0f, 0f, 1f);
		fromColor.r = (toColor.r = (pColor >> 16 & 0xFF) / 255f);
		fromColor.g = (toColor.g = (pColor >> 8 & 0xFF) / 255f);
		fromColor.b = (toColor.b = (pColor >> 0 & 0xFF) / 255f);
		FadeGUI.getInstance().FadeFromTo(fadeOutTime, fromColor, toColor, c);
		return new EffectFlashColorFadeIn();
	}
}
