using System;
using Boo.Lang.Runtime;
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
		fadeOutTime -= GameSpeed.getSpeed();
		if (!(fadeOutTime > 0f))
		{
			if (!RuntimeServices.EqualityOperator(callback, null))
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
		Color color = new Color(0f, 0f, 0f, 0f);
		Color color2 = new Color(0f, 0f, 0f, 1f);
		color.r = (color2.r = ((float)(int)(pColor >> 16 & 0xFF) + 0f) / 255f);
		color.g = (color2.g = ((float)(int)(pColor >> 8 & 0xFF) + 0f) / 255f);
		color.b = (color2.b = ((float)(int)(pColor >> 0 & 0xFF) + 0f) / 255f);
		FadeGUI.getInstance().FadeFromTo(fadeOutTime, color, color2, c);
		return new EffectFlashColorFadeIn();
	}
}
