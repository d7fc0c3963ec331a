/*
 * Runs the same elastic move as EffectGotoElastic on a DisplayObject's x and y instead of on the
 * actor's position, at half the speed. The actor only hosts the component and drives its updates.
 * displayObj must already be set when start reads the origin from it.
 */
using Boo.Lang;
using System;
using System.Linq;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EffectGotoElasticUI : ActorComponent
{
	public DisplayObject displayObj;

	public Point to;

	public Point from;

	public Point delta;

	public double prct;

	public double prctMod;

	public EffectGotoElasticUI()
	{
		to = new Point();
		from = new Point();
		delta = new Point();
		prct = 0;
		// 0.025 per update makes the move last about 40 updates.
		prctMod = 0.025f;
	}

	public override void start()
	{
		base.start();
		from.x = displayObj.x;
		from.y = displayObj.y;
		delta.x = to.x - from.x;
		delta.y = to.y - from.y;
	}

	public override void update()
	{
		base.update();
		prct += prctMod;
		// Both axes share one progress value, but x passes 250 and 0.75 where y passes 0 and 0, so
		// the two axes follow different curves.
		displayObj.x = Easing.easeInOutElastic((float)prct, from.x, delta.x, 1, 250, 0.75f);
		displayObj.y = Easing.easeInOutElastic((float)prct, from.y, delta.y, 1, 0, 0);
		if (!(prct < 1))
		{
			// The exact target is written once progress reaches 1, whatever the easing produced.
			displayObj.x = to.x;
			displayObj.y = to.y;
			destroyAndRemoveFromActor();
		}
	}

	public static EffectGotoElasticUI addToActor(Actor actor, double x, double y, DisplayObject displayObj)
	{
		EffectGotoElasticUI effectGotoElasticUI = new EffectGotoElasticUI();
		effectGotoElasticUI.to.x = (float)x;
		effectGotoElasticUI.to.y = (float)y;
		effectGotoElasticUI.displayObj = displayObj;
		actor.addComponent(effectGotoElasticUI);
		return effectGotoElasticUI;
	}
}
