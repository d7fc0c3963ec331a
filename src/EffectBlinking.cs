/*
 * Makes a visual flash between a tint colour and its untinted state for a limited time, then
 * resets it and removes itself. Both the flash interval and the total time count down by game
 * speed per tick, or by 1 when useGameSpeed is false.
 */
using System;

[Serializable]
public class EffectBlinking : ActorComponent
{
	public float blinkingTime;

	public float blinkingDelay;

	public int color;

	public DisplayObject visualToBlink;

	public bool useGameSpeed;

	private double _blinkingDelayWait;

	private bool _colorApplied;

	public EffectBlinking()
	{
		blinkingTime = 60f;
		blinkingDelay = 2f;
		color = 16777215;
		useGameSpeed = true;
		_colorApplied = false;
		// The countdown is copied here from the default delay of 2, so a blinkingDelay changed
		// after construction only takes effect after the first toggle.
		_blinkingDelayWait = blinkingDelay;
	}

	public override void update()
	{
		base.update();
		_blinkingDelayWait -= ((!useGameSpeed) ? 1f : GameSpeed.getSpeed());
		// With delay 2 at speed 1 the tint toggles every second tick, so the default 60 ticks give
		// 30 toggles.
		if (!(_blinkingDelayWait > 0.0))
		{
			_blinkingDelayWait = blinkingDelay;
			_colorApplied = !_colorApplied;
			if (_colorApplied)
			{
				Utils.SetColor(visualToBlink, (uint)color);
			}
			else
			{
				Utils.SetColor(visualToBlink);
			}
		}
		blinkingTime -= ((!useGameSpeed) ? 1f : GameSpeed.getSpeed());
		if (!(blinkingTime > 0f))
		{
			// The colour is reset before removal so the visual is not left tinted; destroy resets
			// it again.
			Utils.SetColor(visualToBlink);
			destroyAndRemoveFromActor();
		}
	}

	public override void destroy()
	{
		base.destroy();
		Utils.SetColor(visualToBlink);
	}

	public static EffectBlinking addToActor(Actor actor, int blinkingTime, uint color)
	{
		EffectBlinking effectBlinking = new EffectBlinking();
		effectBlinking.blinkingTime = blinkingTime;
		effectBlinking.color = (int)color;
		// Targets the actor's main animation; addToActorWithSpecificMc swaps in another display
		// object after the component is attached.
		effectBlinking.visualToBlink = actor.renderComponent.animView.anim;
		actor.addComponent(effectBlinking);
		return effectBlinking;
	}

	public static EffectBlinking addToActorWithSpecificMc(Actor actor, DisplayObject displayObject, int blinkingTime, uint color)
	{
		EffectBlinking effectBlinking = addToActor(actor, blinkingTime, color);
		effectBlinking.visualToBlink = displayObject;
		return effectBlinking;
	}
}
