/*
 * addToActor sets the colour after construction; start splits that colour into channels and
 * applies the zero-strength tint, and each update raises prct and reapplies it until prct reaches
 * 1, when the component removes itself.
 */
using System;

/// <summary>
/// Ramps the tint factor from 0 to 1 over pFadeInTime ticks, scaling the colour channels up.
/// </summary>
[Serializable]
public class EffectFadeIn : ActorComponent
{
	public float prctDelta;

	public int color;

	public float prct;

	private float _r;

	private float _g;

	private float _b;

	public bool relativeToGameSpeed;

	public EffectFadeIn(int pFadeInTime)
	{
		prctDelta = 0.1f;
		color = 16777215;
		prct = 1f;
		relativeToGameSpeed = true;
		// Replaces the 0.1 default: a fadeInTime of 10 gives 0.1 per tick, so at speed 1 prct
		// reaches 1 after about ten updates.
		prctDelta = 1f / pFadeInTime;
		prct = 0f;
	}

	public override void start()
	{
		base.start();
		// Channels are read here rather than in the constructor because color is set only after
		// the constructor runs.
		_r = color >> 16 & 0xFF;
		_g = color >> 8 & 0xFF;
		_b = color >> 0 & 0xFF;
		Utils.SetColor(actor.renderComponent.animView.anim, _r * prct, _g * prct, _b * prct);
	}

	public override void update()
	{
		base.update();
		prct += ((!relativeToGameSpeed) ? 1f : GameSpeed.getSpeed()) * prctDelta;
		Utils.SetColor(actor.renderComponent.animView.anim, _r * prct, _g * prct, _b * prct);
		if (!(prct < 1f))
		{
			destroyAndRemoveFromActor();
		}
	}

	public static EffectFadeIn addToActor(Actor actor, int fadeInTime, uint color)
	{
		if (fadeInTime <= 0)
		{
			new Error("FadeoutTime Cannot be negative");
		}
		EffectFadeIn effectFadeIn = new EffectFadeIn(fadeInTime);
		effectFadeIn.color = (int)color;
		actor.addComponent(effectFadeIn);
		return effectFadeIn;
	}
}
