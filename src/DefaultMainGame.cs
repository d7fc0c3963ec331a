/*
 * Sets up the shared UI layers, input and per-frame loop for the game root. init builds three
 * static containers, makes the middle one the default for UIBase screens and hooks ENTER_FRAME so
 * that each frame calls update, which subclasses extend.
 */
using System;

[Serializable]
public class DefaultMainGame : EmptyMainGame
{
	[NonSerialized]
	public static DisplayObjectContainer UI_CONTAINER_ABOVE;

	[NonSerialized]
	public static DisplayObjectContainer UI_CONTAINER;

	[NonSerialized]
	public static DisplayObjectContainer UI_CONTAINER_BELOW;

	[NonSerialized]
	public static JukeBox jukeBox = new JukeBox();

	public override void init()
	{
		MyMath.init();
		KeyManager.init(this);
		UI_CONTAINER_ABOVE = new MovieClip();
		UI_CONTAINER = new MovieClip();
		UI_CONTAINER_BELOW = new MovieClip();
		// Added in this order so BELOW is the first child and ABOVE the last.
		addChild(UI_CONTAINER_BELOW);
		addChild(UI_CONTAINER);
		addChild(UI_CONTAINER_ABOVE);
		addEventListener(FlashEvent.ENTER_FRAME, new EventCallable<FlashEvent>(updateFlash));
		// Must be set before any UIBase screen is built from a visual id, since that constructor
		// renders into this container.
		UIBase.defaultUIContainer = UI_CONTAINER;
		RightClickMenu.addRightClickMenu(this);
		stage.scaleMode = StageScaleMode.SHOW_ALL;
	}

	public override void updateFlash(FlashEvent e)
	{
		update();
	}

	public override void update()
	{
		UIBase.manager.update();
		jukeBox.update();
	}
}
