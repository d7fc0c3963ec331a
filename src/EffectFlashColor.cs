/*
 * create starts a FadeGUI fade from the given colour at full alpha to the same colour at zero
 * alpha. It returns a component that lowers prct by prctDelta per tick and removes itself at zero.
 */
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
		// prct starts at 0 unless set, so the first update removes an attached instance.
		prct -= ((!useGameSpeed) ? 1f : GameSpeed.getSpeed()) * prctDelta;
		if (!(prct > 0f))
		{
			destroyAndRemoveFromActor();
		}
	}

	public static EffectFlashColor create(uint pColor, int fadeOutTime)
	{
		Color fromColor = new Color(0f, 0f, 0f, 1f);
		Color toColor = new Color(0f, 0f, 0f, 0f);
		// Each channel is taken from the packed 0xRRGGBB value and scaled to the 0 to 1 range;
		// only alpha differs between the two colours.
		fromColor.r = (toColor.r = (pColor >> 16 & 0xFF) / 255f);
		fromColor.g = (toColor.g = (pColor >> 8 & 0xFF) / 255f);
		fromColor.b = (toColor.b = (pColor >> 0 & 0xFF) / 255f);
		FadeGUI.getInstance().FadeFromTo(fadeOutTime, fromColor, toColor, null);
		return new EffectFlashColor();
	}
}
