/*
 * Tints a visual with a colour whose channels shrink from full strength toward zero over a number
 * of ticks, then resets the visual's colour and removes itself. addToActor targets the actor's
 * main animation, while addToActorWithSpecificMc takes any display object. start splits the
 * colour, update lowers prct, and destroy resets the tint.
 */
using System;

[Serializable]
public class EffectFadeOut : ActorComponent
{
	public float fadeOutTime;

	public int color;

	public float prct;

	private float prctMod;

	private float _fadeOutTimeStart;

	private float _r;

	private float _g;

	private float _b;

	public DisplayObject visualToModify;

	public bool relatedToGameSpeed;

	public EffectFadeOut(int pFadeOutTime)
	{
		color = 0xFFFFFF;
		prct = 1f;
		prctMod = 0.1f;
		relatedToGameSpeed = true;
		fadeOutTime = (_fadeOutTimeStart = pFadeOutTime);
	}

	public override void start()
	{
		base.start();
		_r = color >> 16 & 0xFF;
		_g = color >> 8 & 0xFF;
		_b = color & 0xFF;
		Utils.SetColor(visualToModify, _r * prct, _g * prct, _b * prct);
		// With a fade time of 20 the step is 0.05, so at speed 1 prct falls from 1 to about 0 in
		// 20 updates, and at speed 2 in about 10.
		prctMod = 1f / _fadeOutTimeStart;
	}

	public override void update()
	{
		base.update();
		prct -= prctMod * ((!relatedToGameSpeed) ? 1f : GameSpeed.getSpeed());
		Utils.SetColor(visualToModify, _r * prct, _g * prct, _b * prct);
		if (!(prct > 0f))
		{
			destroyAndRemoveFromActor();
		}
	}

	public override void destroy()
	{
		base.destroy();
		// SetColor without a colour is the same call EffectBlinking uses for its untinted state,
		// so the visual is not left at the last fade strength.
		Utils.SetColor(visualToModify);
	}

	public static EffectFadeOut addToActor(Actor actor, int fadeOutTime, uint color)
	{
		return addToActorWithSpecificMc(actor, actor.renderComponent.animView.anim, fadeOutTime, color);
	}

	public static EffectFadeOut addToActorWithSpecificMc(Actor actor, DisplayObject displayObject, int fadeOutTime, uint color)
	{
		if (fadeOutTime <= 0)
		{
			new Error("FadeoutTime Cannot be negative");
		}
		EffectFadeOut effectFadeOut = new EffectFadeOut(fadeOutTime);
		effectFadeOut.color = (int)color;
		effectFadeOut.visualToModify = displayObject;
		actor.addComponent(effectFadeOut);
		return effectFadeOut;
	}
}
