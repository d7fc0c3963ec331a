/*
 * Measures the frame rate by counting updates over each span of at least 1000 units of
 * GameSpeed.getTime. Once the rate stays under 30 for 10 spans in a row, it lowers the stage
 * quality to MEDIUM. The component then removes itself.
 */
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FlashLogicAutoQuality : ActorComponent
{
	private double initTime;

	private int frame;

	private int fps;

	private int nbUnderThreshold;

	public FlashLogicAutoQuality()
	{
	}

	public override void start()
	{
		base.start();
		initTime = GameSpeed.getTime();
		nbUnderThreshold = 0;
	}

	public override void update()
	{
		base.update();
		int now = (int)GameSpeed.getTime();
		// The update that closes a span is not counted, and frame restarts at 0 for the next span.
		if (!(now - initTime < 1000))
		{
			fps = frame;
			initTime = now;
			frame = 0;
			if (fps < 30)
			{
				nbUnderThreshold++;
				if (nbUnderThreshold >= 10)
				{
					string quality = MainGame.instance.stage.quality;
					// LOW and MEDIUM are left as they are, and in every case the component removes
					// itself after the tenth slow span.
					if (quality == StageQuality.LOW || quality == StageQuality.MEDIUM)
					{
					}
					else
					{
						MainGame.instance.stage.quality = StageQuality.MEDIUM;
					}
					destroyAndRemoveFromActor();
				}
			}
			else
			{
				// A single span at 30 or more resets the streak, so the slow spans must come one
				// after another.
				nbUnderThreshold = 0;
			}
		}
		else
		{
			frame++;
		}
	}

	public static FlashLogicAutoQuality addToActor(Actor actor)
	{
		FlashLogicAutoQuality flashLogicAutoQuality = new FlashLogicAutoQuality();
		actor.addComponent(flashLogicAutoQuality);
		return flashLogicAutoQuality;
	}
}
