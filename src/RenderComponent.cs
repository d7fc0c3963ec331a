/*
 * Shows an actor through a FlashAnimationView, copying the actor's position plus a visual offset
 * into the view. update also advances the animation, while refresh only writes transforms.
 */
using System;

[Serializable]
public class RenderComponent : ActorComponent
{
	public FlashAnimationView animView;
	public float xVisualOffset;
	public float yVisualOffset;
	
	public RenderComponent(DisplayObjectContainer parentVisual)
	{
		animView = new FlashAnimationView(parentVisual);
	}
	
	public override void start()
	{
		base.start();
	}
	
	public virtual void setAnim(int animId)
	{
		animView.setAnim(animId);
		debugInfo = animView.debugAnimName;
	}
	
	public override void refresh()
	{
		base.refresh();
		animView.x = actor.px + xVisualOffset;
		animView.y = actor.py + yVisualOffset;
		animView.refresh();
	}
	
	public override void update()
	{
		base.update();
		animView.x = actor.px + xVisualOffset;
		animView.y = actor.py + yVisualOffset;
		animView.update();
	}
	
	public override void destroy()
	{
		base.destroy();
		animView.destroy();
	}
	
	public virtual float getXRelativeToScreen()
	{
		// Adds the main camera's container shift to the view position, so CameraFlash.mainCamera
		// must already be set.
		return (float) (animView.x + CameraFlash.mainCamera.gameVisualContainer.container.x);
	}
	
	public virtual float getYRelativeToScreen()
	{
		return (float) (animView.y + CameraFlash.mainCamera.gameVisualContainer.container.y);
	}
	
	public static RenderComponent addToActor(Actor actor, DisplayObjectContainer parentVisual, int animId)
	{
		var component = new RenderComponent(parentVisual);
		// The animation is set before the component is attached, so debugInfo holds its debug name
		// from the start.
		component.setAnim(animId);
		actor.addComponent(component);
		return component;
	}
	
}
