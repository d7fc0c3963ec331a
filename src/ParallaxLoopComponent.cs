/*
 * Fills the game width with repeated copies of one animation and scrolls them at a fraction of the
 * camera's horizontal movement, wrapping so the strip looks endless. refresh adds enough views to
 * cover the width and places them, update repositions them from the camera bounds each tick, and
 * destroy releases every view. addNewToActor sets the part width and animation before the first
 * refresh, which needs both.
 */
using System;

[Serializable]
public class ParallaxLoopComponent : ActorComponent
{
	private VectorFlash<FlashAnimationView> _animViews;

	public float widthPerPart;

	public float widthToCover;

	public int animId;

	public float speed;

	public float padding;

	public int minY;

	public int maxY;

	public DisplayObjectContainer parentVisual;

	public ParallaxLoopComponent(DisplayObjectContainer pParentVisual)
	{
		widthPerPart = 600f;
		widthToCover = ResolutionManager.getGameWidth();
		animId = -1;
		speed = 1f;
		minY = -99999999;
		maxY = 99999999;
		parentVisual = pParentVisual;
		_animViews = new VectorFlash<FlashAnimationView>();
		// The effective default scroll factor is 0.75, replacing the 1 set above.
		speed = 0.75f;
	}

	public override void refresh()
	{
		base.refresh();
		checkToCoverWidth();
		for (int i = 0; i < _animViews.length; i++)
		{
			FlashAnimationView flashAnimationView = _animViews[i];
			flashAnimationView.x = actor.px + i * widthPerPart;
			flashAnimationView.y = actor.py;
			flashAnimationView.setAnim(animId);
			flashAnimationView.addChildOnNewParent(parentVisual);
			flashAnimationView.refresh();
		}
	}

	public virtual void setAsBmp()
	{
		// Does nothing while no animation id is set.
		if (animId == -1)
		{
			return;
		}
		for (int i = 0; i < _animViews.length; i++)
		{
			FlashAnimationView flashAnimationView = _animViews[i];
			flashAnimationView.anim.cacheAsBitmap = true;
		}
	}

	public override void update()
	{
		base.update();
		// With camera x 1000, speed 0.75 and actor x 0, scrollX is 750 and 750 % 600 is 150, so
		// the first tile starts 150 left of the camera edge.
		int scrollX = (int)(CameraFlash.mainCamera.boundsFOV.x * speed - actor.px);
		int cameraY = (int)CameraFlash.mainCamera.boundsFOV.y;
		int tileX = (int)(0f - scrollX % widthPerPart);
		int offsetY = (int)(-cameraY + actor.py);
		// C# % keeps the sign of the dividend, so a negative scrollX gives a positive offset;
		// shifting it back by one part width keeps the first tile at or left of the camera edge.
		if (tileX > 0)
		{
			tileX = (int)(tileX - widthPerPart);
		}
		for (int i = 0; i < _animViews.length; i++)
		{
			FlashAnimationView flashAnimationView = _animViews[i];
			flashAnimationView.x = tileX + CameraFlash.mainCamera.boundsFOV.x;
			// Clamped to minY..maxY, whose defaults are wide enough not to limit the position.
			flashAnimationView.y = Math.min(maxY, Math.max(minY, offsetY + CameraFlash.mainCamera.boundsFOV.y));
			flashAnimationView.update();
			tileX = (int)(tileX + (widthPerPart + padding));
		}
	}

	private void checkToCoverWidth()
	{
		int coveredWidth = (int)(_animViews.length * widthPerPart);
		// One extra part beyond the width to cover leaves room for the wrap offset: with a width
		// of 800 and parts of 600, views are added until 1400 is covered, which gives 3 views.
		while (coveredWidth < widthToCover + widthPerPart)
		{
			FlashAnimationView item = new FlashAnimationView(parentVisual);
			_animViews.push(item);
			coveredWidth = (int)(_animViews.length * widthPerPart);
		}
	}

	public override void destroy()
	{
		base.destroy();
		destroyAnimViews();
	}

	private void destroyAnimViews()
	{
		FlashAnimationView flashAnimationView;
		// Views are taken from the front and destroyed one by one until the list is empty.
		while (_animViews.length > 0)
		{
			flashAnimationView = _animViews.shift();
			flashAnimationView.destroy();
		}
	}

	public static ParallaxLoopComponent addNewToActor(Actor actor, int widthPerPart, DisplayObjectContainer parentVisual, int animId)
	{
		ParallaxLoopComponent parallaxLoopComponent = new ParallaxLoopComponent(parentVisual);
		actor.addComponent(parallaxLoopComponent);
		parallaxLoopComponent.widthPerPart = widthPerPart;
		parallaxLoopComponent.animId = animId;
		parallaxLoopComponent.refresh();
		return parallaxLoopComponent;
	}
}
