/*
 * Plays the first ending animation centred on screen over ending music, and shakes the view at
 * frame 950. Escape jumps to 400 frames before the end. When the animation ends, this part
 * destroys itself and starts the second part.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class UIEndingPart1 : UIBase
{
	public UIEndingPart1() : base(AnimationFactory.ID_UI_ENDINGPART1)
	{
		renderComponent.animView.addEndCallback(new System.Action(this.onEnd));
		renderComponent.animView.addCallbackOnFrame(new System.Action(this.onShake), 950);
		this.px = ResolutionManager.getGameWidth() * 0.5f; 
		this.py = ResolutionManager.getGameHeight() * 0.5f; 
		this.refresh();
		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_ENDING, 60); 
		FxBackground.setBackGroundColor(9667701); 

		visual.x += ResolutionManager.GetXOffsetLeft();
		visual.y += ResolutionManager.GetYOffsetUp();
	}
	
	private void onShake()
	{
		EffectShakeUI.addToActor(this, this.visual, 20, 20);	
	}
	
	public override void update(){
		base.update (); 
		// Escape is checked on every update, so holding it keeps restarting from the same skip
		// point.
		if (KeyManager.IsKeyPressed (Keyboard.ESCAPE))
				this.renderComponent.animView.gotoAndPlay (this.renderComponent.animView.anim.totalFrames - 400);
	}
	
	private void onEnd()
	{
		this.destroy(); 
		new UIEndingPart2();
	}

}
