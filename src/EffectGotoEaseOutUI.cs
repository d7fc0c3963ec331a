/*
 * Eases a display object, rather than the actor, toward a target point each tick and snaps it
 * there once it is close.
 */
using System;

[Serializable]
public class EffectGotoEaseOutUI : ActorComponent
{
	public Point @goto;

	public Point ease;

	public DisplayObject display;

	public int threshold;

	public EffectGotoEaseOutUI()
	{
		@goto = new Point();
		ease = new Point();
		threshold = 3;
		ease.x = 0.03f;
		ease.y = 0.03f;
	}

	public override void update()
	{
		base.update();
		// The gaps are truncated to integers, so a gap under 1 on an axis gives no movement on
		// that axis.
		int dx = (int)(@goto.x - display.x);
		int dy = (int)(@goto.y - display.y);
		display.x += dx * ease.x;
		display.y += dy * ease.y;
		// The squared truncated gap is compared with threshold: with the default 3, gaps of 1.8
		// and 0.4 give 1 + 0 = 1, so the display snaps to the target.
		if (dx * dx + dy * dy < threshold)
		{
			display.x = @goto.x;
			display.y = @goto.y;
		}
	}

	public static EffectGotoEaseOutUI addToActor(Actor actor, double x, double y, DisplayObject displayObject)
	{
		EffectGotoEaseOutUI effectGotoEaseOutUI = new EffectGotoEaseOutUI();
		effectGotoEaseOutUI.@goto.x = (float)x;
		effectGotoEaseOutUI.@goto.y = (float)y;
		effectGotoEaseOutUI.display = displayObject;
		actor.addComponent(effectGotoEaseOutUI);
		return effectGotoEaseOutUI;
	}
}
