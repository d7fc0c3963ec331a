/*
 * Wraps a display object for a screen and attaches itself as a component of that screen.
 */
using System;

[Serializable]
public class ViewBase : ActorComponent
{
	public UIBase screen;

	public DisplayObject visualRaw;

	public DisplayObjectContainer visual;

	public MovieClip visualMc;

	public TextField visualTxt;

	public ButtonSelect visualBtn;

	public ViewBase(UIBase pScreen, DisplayObject pVisual)
	{
		if (pVisual == null)
		{
			new Error("Visual must not be null");
		}
		screen = pScreen;
		visualRaw = pVisual;
		// Each typed field holds the same object when it is of that type and null otherwise, so
		// only the matching casts are set.
		visual = (visualRaw as DisplayObjectContainer);
		visualMc = (visualRaw as MovieClip);
		visualTxt = (visualRaw as TextField);
		visualBtn = (visualRaw as ButtonSelect);
		screen.addComponent(this);
	}
}
