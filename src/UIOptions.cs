/*
 * Provides an options panel with music and sound toggles. Its timeline rests on frame 1 and plays
 * from frame 2 when the options button is clicked. Closing plays it from closeStartFrame, and once
 * a pass has looped, checkOnLastFrame returns it to frame 1 so it can open again.
 */
using System;

[Serializable]
public class UIOptions : UIOpenClose
{

	public UIOptions () : base( AnimationFactory.ID_UI_OPTIONS, 15, 27 ) {
		new ViewMusicOptions(this, musicBtn);
		new ViewSoundOptions(this, soundBtn);
		registerClick( closeBtn, onClose );
		registerClick( options, onOptions );
		// Holding on frame 1 keeps the panel collapsed until onOptions starts playback.
		renderComponent.animView.gotoAndStop(1);
		visual.x += ResolutionManager.GetXOffsetLeft();
		visual.y += ResolutionManager.GetYOffsetUp();
		refresh();
	}
	
	private void onOptions () {
		renderComponent.animView.gotoAndPlay(2);
		JukeBox.playSound( SfxFactory.ID_SFX_UI_BTN_PRESS );
	}
	
	private void onClose () {
		close();
		SfxFactory.onClickSound();
	}
	
	public override void close() {
		renderComponent.animView.gotoAndPlay( closeStartFrame );
		JukeBox.playSound( SfxFactory.ID_SFX_UI_BTN_PRESS );
	}
	
	/// <summary>
	/// loops counts completed passes of the timeline. Clearing it while stopping on frame 1 makes
	/// this reset run once per completed pass.
	/// </summary>
	public override void checkOnLastFrame() {
		if (renderComponent.animView.loops>=1) {
			renderComponent.animView.loops = 0;
			renderComponent.animView.gotoAndStop(1);
		}
	}
	
	
	#region BOILERPLATE--------------
	public virtual MovieClip musicBtn {get{	return visual.getChildByName("musicBtn") as MovieClip;}}
	public virtual MovieClip soundBtn {get{	return visual.getChildByName("soundBtn") as MovieClip;}}
	public virtual MovieClip mainBtn { get { return 	visual.getChildByName("mainBtn") as MovieClip; } }
	public virtual MovieClip closeBtn { get { return 	visual.getChildByName("closeBtn") as MovieClip; } }
	public virtual MovieClip options { get { return 	visual.getChildByName("options") as MovieClip; } }
	#endregion
	
}
