using System;
using UnityEngine;

[Serializable]
public class EffectFlashColor : ActorComponent
{
	public float prctDelta;

	public float prct;

	public int color;

	public bool useGameSpeed;

	public EffectFlashColor()
	{
		prctDelta = 0.1f;
		color = 16777215;
		useGameSpeed = true;
	}

	public override void update()
	{
		base.update();
		prct -= ((!useGameSpeed) ? 1f : GameSpeed.getSpeed()) * prctDelta;
		if (!(prct > 0f))
		{
			destroyAndRemoveFromActor();
		}
	}

	/// <summary>
	/// Starts a screen fade from the opaque colour to a transparent copy of it through FadeGUI; the
	/// returned component is not attached to any actor here.
	/// </summary>
	public static EffectFlashColor create(uint pColor, int fadeOutTime)
	{
		Color color = new Color(0f, 0f, 0f, 1f);
		Color color2 = new Color(0f, 0f, 0f, 0f);
		// Each channel is set on both colours at once, so only alpha differs.
		color.r = (color2.r = ((float)(int)(pColor >> 16 & 0xFF) + 0f) / 255f);
		color.g = (color2.g = ((float)(int)(pColor >> 8 & 0xFF) + 0f) / 255f);
		color.b = (color2.b = ((float)(int)(pColor >> 0 & 0xFF) + 0f) / 255f);
		FadeGUI.getInstance().FadeFromTo(fadeOutTime, color, color2, null);
		return new EffectFlashColor();
	}
}
