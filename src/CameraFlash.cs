/*
 * Camera actor that scrolls the world by moving one container: its position (px, py) is the centre
 * of a field-of-view rectangle sized to the game resolution and clamped to boundsMax. The
 * container is shifted by minus that rectangle's top-left corner. The constructor stores the
 * instance in the static mainCamera. start() inserts both containers at index 0 of the main game,
 * the static one last, so it sits below the scrolling one; destroy() removes both.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraFlash : CameraBase
{
	[NonSerialized]
	public static CameraFlash mainCamera;
	public CameraFlashContainers gameVisualContainer;
	public MovieClip visualStaticContainer;
	public Rectangle boundsFOV;
	public Rectangle boundsMax;
	
	Point mouseInWorld;
	EmptyMainGame _main;

	public CameraFlash(EmptyMainGame main)
	{
		_main = main;
		visualStaticContainer = new MovieClip();
		gameVisualContainer = new CameraFlashContainers(new MovieClip());
		mainCamera = this;
		boundsFOV = new Rectangle();
		boundsFOV.width = ResolutionManager.getGameWidth();
		boundsFOV.height = ResolutionManager.getGameHeight();
		boundsFOV.x = 0;
		boundsFOV.y = 0;
		boundsMax = new Rectangle();
		mouseInWorld = new Point();
	}
	
	[NonSerialized]
	public static Rectangle tempRect = new Rectangle();
		
	public override void start()
	{
		base.start();
		_main.addChildAt(gameVisualContainer.container, 0);
		_main.addChildAt(visualStaticContainer, 0);
	}
	
	public override void update()
	{
		base.update();
		updateBounds();
		// Shifting by -boundsFOV.x places the world point at the FOV's left edge at the screen's
		// left offset.
		gameVisualContainer.container.x = -boundsFOV.x + ResolutionManager.GetXOffsetLeft();
		gameVisualContainer.container.y = -boundsFOV.y + ResolutionManager.GetYOffsetUp();
	}
	
	/// <summary>
	/// Writes into the mouseInWorld field, so the returned point is the same object on every call
	/// and is overwritten by the next call.
	/// </summary>
	public virtual Point getMouseInWorld()
	{
		return getPointInWorld(KeyManager.GetMousePos(), mouseInWorld);
	}
	
	public virtual Point getPointInWorld(Point point, Point output)
	{
		// Screen to world: offset from the screen centre, divided by screen pixels per Flash unit,
		// added to the camera centre; on a screen twice FLASH_WIDTH, a point 100 px right of
		// centre maps to px + 50.
		float mousePointX = point.x - Screen.width * 0.5f;
		float mousePointY = point.y - Screen.height * 0.5f;
		float mousePointRelativeX = mousePointX / (Screen.width / ResolutionManager.FLASH_WIDTH);
		float mousePointRelativeY = mousePointY / (Screen.height / ResolutionManager.FLASH_HEIGHT);
		output.x = this.px + mousePointRelativeX;
		output.y = this.py + mousePointRelativeY;
		return output;
	}
	
	public virtual Point getMouseInWorldFlash()
	{
		mouseInWorld.x = _main.mouseX + boundsFOV.x;
		mouseInWorld.y = _main.mouseY + boundsFOV.y;
		return mouseInWorld;
	}
	
	public virtual void updateBounds()
	{
		if (boundsMax.width > 0)
		{
			// Keeps the FOV inside boundsMax; a zero width or height turns clamping off on that
			// axis, and if boundsMax is narrower than the FOV the min wins, giving right minus
			// half the FOV width.
			this.px = Math.max(boundsMax.x + boundsFOV.width * 0.5f, this.px);
			this.px = Math.min(boundsMax.right - boundsFOV.width * 0.5f, this.px);
		}
		if (boundsMax.height > 0)
		{
			this.py = Math.max(boundsMax.y + boundsFOV.height * 0.5f, this.py);
			this.py = Math.min(boundsMax.bottom - boundsFOV.height * 0.5f, this.py);
		}
		// The top-left corner is recomputed from the clamped centre, which is why update calls
		// this before moving the container.
		boundsFOV.x = this.px - boundsFOV.width * 0.5f;
		boundsFOV.y = this.py - boundsFOV.height * 0.5f;
	}
	
	public virtual bool isInFieldOfView(Actor actor, int offsetX, int offsetY)
	{
		// Compares centre distances with the half-extents; a positive offset widens the test area
		// and a negative one narrows it.
		bool isInX = Math.abs(actor.px - px) < boundsFOV.width * 0.5f + offsetX;
		bool isInY = Math.abs(actor.py - py) < boundsFOV.height * 0.5f + offsetY;
		return (isInX && isInY);
	}
	
	public virtual int getRandomXInBounds()
	{
		// Scales a random value by the FOV width, adds its left edge and truncates toward zero.
		return (int) (Math.random() * boundsFOV.width + boundsFOV.x);
	}
	
	public virtual int getRandomYInBounds()
	{
		return (int) (Math.random() * boundsFOV.height + boundsFOV.y);
	}
	
	public override void destroy()
	{
		base.destroy();
		_main.removeChild(gameVisualContainer.container);
		_main.removeChild(visualStaticContainer);
	}
	
}
