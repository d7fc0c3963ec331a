/*
 * Shows a pause button that opens a pause menu with sound and music toggles. It reports pause and
 * resume through two optional callbacks. Clicking pause, or pressing P while unpaused on frame 1,
 * plays from frame 2 and calls callbackOnPause. Resume, or P while paused on idleFrame, plays from
 * closeStartFrame. When the timeline completes a loop, checkOnLastFrame returns it to frame 1 and
 * calls callbackOnResume.
 */
using System;

[Serializable]
public class UIPause : UIOpenClose
{
	public Callback callbackOnPause;
	public Callback callbackOnResume;
	
	public UIPause () : base( AnimationFactory.ID_UI_PAUSE, 25, 30 ) {
		registerClick( resumeBtn, onResume );
		registerClick( pauseBtn, onPause );
		
		
		new ViewSoundOptions(this, soundBtn);
		new ViewMusicOptions(this, musicBtn);
		
		renderComponent.animView.gotoAndStop(1);
		
		renderComponent.animView.registerSound(10, SfxFactory.ID_SFX_BOOM_DEEP );
		renderComponent.animView.registerSound(17, SfxFactory.ID_SFX_TRANSITION_WOOSH_01 );
		renderComponent.animView.registerSound(35, SfxFactory.ID_SFX_TRANSITION_WOOSH_03 );
		
		// The offsets are both stored on pauseBtn and added to its current position.
		pauseBtn.resolutionOffsetX = ResolutionManager.GetXOffsetLeft();
		pauseBtn.resolutionOffsetY = ResolutionManager.GetYOffsetUp();
		
		pauseBtn.x += ResolutionManager.GetXOffsetLeft();
		pauseBtn.y += ResolutionManager.GetYOffsetUp();
		
		refresh();
	}
	
	private void onResume () {
		close();
	}

	private void onPause () {
		// Past frame 1 the pause animation has already started, so repeated clicks do nothing and
		// callbackOnPause fires once per opening.
		if ( renderComponent.animView.getCurrentFrame() > 1 ) return;
		renderComponent.animView.gotoAndPlay(2);
		if (callbackOnPause != null) callbackOnPause.call();
	}
	
	public override void close() {
		renderComponent.animView.gotoAndPlay( closeStartFrame ); 
	}
	
	public override void checkOnLastFrame() {
		if (renderComponent.animView.loops>=1) {
			renderComponent.animView.loops = 0;
			renderComponent.animView.gotoAndStop(1);
			if (callbackOnResume != null) callbackOnResume.call();
		}
	}
	
	public override void update () {
		
		base.update();
		// Paused is read from whether the game scene is disabled, not from this UI's own state. P
		// opens only from frame 1 and closes only from idleFrame, so presses during the animations
		// are ignored.
		var isPaused = !MainGame.instance.gameSceneManager.gameScene.enabled;
		
		
		if (KeyManager.IsKeyPressed(Keyboard.P)) {
			if (!isPaused && renderComponent.animView.getCurrentFrame()==1) onPause();
			else if (isPaused && renderComponent.animView.getCurrentFrame()==idleFrame) close();
		}
		
	}
		
	#region BOILERPLATE--------------
	public virtual MovieClip soundBtn {get{	return visual.getChildByName("soundBtn") as MovieClip;}}
	public virtual MovieClip musicBtn {get{	return visual.getChildByName("musicBtn") as MovieClip;}}
	public virtual MovieClip homeBtn { get { return 	visual.getChildByName("homeBtn") as MovieClip; } }
	public virtual MovieClip resumeBtn { get { return 	visual.getChildByName("resumeBtn") as MovieClip; } }
	public virtual MovieClip pauseBtn { get { return visual.getChildByName("pauseBtn") as MovieClip; } }
	#endregion
	
}
