/*
 * Shows a minigame's result on the shorter screen that createFromProgress opens once medal 1 is
 * owned. The constructor records the score in minigame progress, draws the owned medals, resets
 * the score view to 0 and saves; 30 ticks later startAnimateScore starts a looping beep and
 * refreshes so the score counts up. update keeps the beep playing only while the score is still
 * counting. Both buttons go through a short transition before the current scene is destroyed.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// End screen used once the first medal is owned. It only animates the score and awards no medal
/// gold.
/// </summary>
[System.Serializable]
public class UIEndMinigame2 : UIOpenClose
{
	
	public ViewScore scoreView; 
	
	public MetaMinigameProgress metaMinigameProgress; 
	public int newScore; 
	
	private JukeboxSfxComponent _bonusBeep;
	
	public UIEndMinigame2(MetaMinigameProgress pMetaMinigameProgress, int pNewScore) : base(AnimationFactory.ID_UI_ENDMINIGAME2, 25, 30) 
	{
		// The view must exist before refresh, which sets its score.
		this.scoreView = new ViewScore(this, scoreTxt); 

		this.newScore = pNewScore; 
		this.metaMinigameProgress = pMetaMinigameProgress; 
		// The medal and score state is updated before refresh reads bestScoreStr and the medal
		// flags.
		this.metaMinigameProgress.setNewMedalAndScore(this.newScore); 
		
		// Clips are held still; refresh then moves each owned medal that is not flagged new to its
		// last frame.
		this.medal1.stop(); 
		this.medal2.stop(); 
		this.medal3.stop(); 
		
		this.registerClick(this.crossroadBtn, new System.Action(this.onCrossRoad)); 
		this.registerClick(this.again, new System.Action(this.onAgain)); 
		
		this.refresh(); 
		
		// Reset after refresh so the score counts up from 0 when startAnimateScore runs 30 ticks
		// later.
		this.scoreView.score = 0; 
		
		CallbackWaitEffect.addWaitCallbackToActor(this, new System.Action(this.startAnimateScore), 30); 
		
		// This save stores the progress changed by setNewMedalAndScore.
		MetaGameProgress.instance.saveToLocal(); 

		visual.y += ResolutionManager.GetYOffsetDown();
	}
	
	private void startAnimateScore()
	{
		// Started here, after the 30-tick wait, so the beep begins together with the score count.
		this._bonusBeep = JukeBox.playSoundLoop(SfxFactory.ID_SFX_UI_BONUS_BEEP_2, this, true); 
		// Refresh sets the target back to newScore, so the view counts up from 0.
		this.refresh(); 
	}
	
	public override void update ()
	{
		base.update(); 
		if (null != this._bonusBeep)
		{
			// Only the score view drives the beep, since it is the only counter on this screen.
			if (this.scoreView.isAnimating)
				this._bonusBeep.play();
			else
				this._bonusBeep.stop();
		}
	}

	public override void refresh ()
	{
		base.refresh (); 
		this.scoreView.score = this.newScore; 
		this.bestScoreTxt.text = this.metaMinigameProgress.bestScoreStr; 
		
		if (this.metaMinigameProgress.hasMedal1 && !this.metaMinigameProgress.isMedal1New)
			this.medal1.gotoAndStop(this.medal1.totalFrames); 
		
		if (this.metaMinigameProgress.hasMedal2 && !this.metaMinigameProgress.isMedal2New)
			this.medal2.gotoAndStop(this.medal2.totalFrames); 
		
		if (this.metaMinigameProgress.hasMedal3 && !this.metaMinigameProgress.isMedal3New)
			this.medal3.gotoAndStop(this.medal3.totalFrames); 
	}

	private void onAgain()
	{
		UITransitionShort.transitionToCallback(this, new System.Action(this.onTransitionToAgain)); 
	}
	
	private void onCrossRoad()
	{
		UITransitionShort.transitionToCallback(this, new System.Action(this.onTransitionToCrossRoad)); 
	}
	
	private void onTransitionToAgain()
	{
		// The retry path rebuilds the minigame's scene from its model; the crossroad path unloads
		// game assets and opens UICrossroad by constructing it.
		UITransition.unloadRetryMinigame(); 
		MainGame.instance.gameSceneManager.destroyScene(); 
		MainGame.instance.gameSceneManager.loadScene(this.metaMinigameProgress.modelMinigame.createScene()); 
	}
	
	private void onTransitionToCrossRoad()
	{
		UITransition.unloadGameAssets(); 
		MainGame.instance.gameSceneManager.destroyScene(); 
		new UICrossroad(); 
	}

	public override void destroy ()
	{
		base.destroy (); 
		if(null != this._bonusBeep) this._bonusBeep.sfxView.volume = 0;
	}

	
	public virtual MovieClip crossroad { get {return this.visual.getChildByName("crossroad") as MovieClip; }}
	/// <summary>
	/// The button is the child named "crossroad" inside the clip of the same name.
	/// </summary>
	public virtual MovieClip crossroadBtn { get {return this.crossroad.getChildByName("crossroad") as MovieClip; }}
	public virtual MovieClip again { get {return this.visual.getChildByName("again") as MovieClip; }}
	public virtual MovieClip panelScore { get {return this.visual.getChildByName("panelScore") as MovieClip; }}
	public virtual MovieClip medal1 { get {return this.visual.getChildByName("medal1") as MovieClip; }}
	public virtual MovieClip medal2 { get {return this.visual.getChildByName("medal2") as MovieClip; }}
	public virtual MovieClip medal3 { get {return this.visual.getChildByName("medal3") as MovieClip; }}
	public virtual TextField scoreTxt { get {return this.panelScore.getChildByName("scoreTxt") as TextField; }}
	public virtual TextField bestScoreTxt { get {return this.panelScore.getChildByName("bestScoreTxt") as TextField; }}

	

}
