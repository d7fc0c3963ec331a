/*
 * One-shot UI animation: it registers with the shared UI manager and, once started, destroys
 * itself when its animation reaches the end.
 */
using System;

[Serializable]
public class UIEffect : Actor
{
	public UIEffect()
	{
		UIBase.manager.add(this);
	}

	public override void start()
	{
		base.start();
		renderComponent.animView.addEndCallback(new Callback(new ActionCallable(destroy), this, null));
	}

	public static UIEffect createStaticUiFx(int animId, int x, int y)
	{
		UIEffect uIEffect = new UIEffect();
		uIEffect.renderComponent = RenderComponent.addToActor(uIEffect, UIBase.defaultUIContainer, animId);
		uIEffect.px = x;
		uIEffect.py = y;
		uIEffect.refresh();
		return uIEffect;
	}

	public static UIEffect createStaticUiFxOnMouseCursor(int animId)
	{
		// The mouse position is truncated to whole numbers.
		return createStaticUiFx(animId, (int)KeyManager.GetMousePos().x, (int)KeyManager.GetMousePos().y);
	}
}
