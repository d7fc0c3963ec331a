/*
 * Shows a minigame's result, counts the score up and replays the medals and bonus gold earned this
 * round. The constructor records the score in minigame progress, adds each new medal's bonus to
 * workshop gold and saves before anything animates, so the views only replay that change. Timers
 * drive the rest: after 30 ticks the score starts counting with a looping beep, and after 90 ticks
 * the big animation for the best new medal opens, after which checkNewMedal walks the remaining
 * flags. createFromProgress picks between this screen and the shorter UIEndMinigame2.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// End screen for a minigame before its first medal has been won. New medals are revealed one at a
/// time, from medal 3 down to medal 1, each adding its bonus gold.
/// </summary>
[System.Serializable]
public class UIEndMinigame : UIOpenClose
{
	
	/// <summary>
	/// Counts the round's score up from 0 once startAnimateScore runs; refresh is what sets its
	/// target to newScore.
	/// </summary>
	public ViewScore scoreView; 
	/// <summary>
	/// Running total of medal bonus gold won this round, fed only by addScoreAnim.
	/// </summary>
	public ViewScore bonusView; 		
	/// <summary>
	/// Starts at the workshop gold read before the medal bonuses are added, so addScoreAnim counts
	/// it up to the amount that is saved.
	/// </summary>
	public ViewScore goldView; 

	public MetaMinigameProgress metaMinigameProgress; 
	public int newScore; 

	private JukeboxSfxComponent _bonusBeep;

	public UIEndMinigame(MetaMinigameProgress pMetaMinigameProgress, int pNewScore) : base(AnimationFactory.ID_UI_ENDMINIGAME, 25, 30) 
	{
		this.newScore = pNewScore; 
		this.metaMinigameProgress = pMetaMinigameProgress; 
		// Runs first, because the medal checks, refresh and the bonus step below all read the
		// progress this call changes.
		this.metaMinigameProgress.setNewMedalAndScore(this.newScore); 

		// The medal clips are held still so they do not play on their own; refresh or
		// checkNewMedal later chooses their frame.
		this.medal1.stop(); 
		this.medal2.stop(); 
		this.medal3.stop(); 

		this.scoreView = new ViewScore(this, scoreTxt); 
		this.bonusView = new ViewScore(this, bonusTxt); 
		this.goldView = new ViewScore(this, goldTxt); 

		this.goldView.score = MetaGameProgress.instance.metaWorkShop.gold.value; 
		this.goldView.scoreToShow = this.goldView.score;

		this.scoreView.prctEase = 0.1f; 
			
		this.registerClick(this.crossroadBtn, new System.Action(this.onCrossRoad)); 
		this.registerClick(this.again, new System.Action(this.onAgain)); 

		// Only the highest-priority new medal gets the big animation. checkNewMedal then reveals
		// all the new medals in sequence.
		if (this.metaMinigameProgress.isMedal1New)
		{
			// If medals 1 and 3 are both new, this big animation shows medal 1, then checkNewMedal
			// reveals medal 3 and, 35 ticks later, medal 1.
			CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(this.showMedalAnim, this, new int[] { 1 }), 90); 
			// Clicks stay off until afterBigMedalAnim; with no new medal they are never disabled
			// and checkNewMedal never runs.
			this.enableAllClicks(false); 
		}
		else
		{
			if (this.metaMinigameProgress.isMedal2New)
			{
				CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(this.showMedalAnim, this, new int[] { 2 }), 90); 
				this.enableAllClicks(false); 
			}
			else
			{
				if (this.metaMinigameProgress.isMedal3New)
				{
					CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(this.showMedalAnim, this, new int[] { 3 }), 90); 
					this.enableAllClicks(false); 
				}
			}
		}
		

		this.refresh(); 

		// refresh sets the score straight away, so it is reset to 0 here. The refresh in
		// startAnimateScore then counts it up from zero.
		this.scoreView.score = 0; 

		CallbackWaitEffect.addWaitCallbackToActor(this, new System.Action(this.startAnimateScore), 30); 

		// Bonus gold for every new medal is added to progress right away and saved below. The
		// views replay it later through addScoreAnim.
		if (this.metaMinigameProgress.isMedal3New)
			MetaGameProgress.instance.metaWorkShop.gold.value += this.metaMinigameProgress.modelMinigame.bonusMedal3; 

		if (this.metaMinigameProgress.isMedal2New)
			MetaGameProgress.instance.metaWorkShop.gold.value += this.metaMinigameProgress.modelMinigame.bonusMedal2; 

		if (this.metaMinigameProgress.isMedal1New)
			MetaGameProgress.instance.metaWorkShop.gold.value += this.metaMinigameProgress.modelMinigame.bonusMedal1; 

		// The save covers both the setNewMedalAndScore change and the bonus gold, so leaving
		// before the reveal finishes still keeps the reward.
		MetaGameProgress.instance.saveToLocal(); 

		if (VersionInfo.isMobile)
		{
			this.bonusTxt.y = this.bonusTxt.y - 2; 
			this.goldTxt.y = this.goldTxt.y - 2; 
			this.nextScoreTxt.y = this.nextScoreTxt.y - 2; 
			this.nextScoreBonusTxt.y = this.nextScoreBonusTxt.y - 2; 
		}

		visual.y += ResolutionManager.GetYOffsetDown();
	}

	private void startAnimateScore()
	{
		// The loop is started once here; update then plays or stops it every tick.
		this._bonusBeep = JukeBox.playSoundLoop(SfxFactory.ID_SFX_UI_BONUS_BEEP_2, this, true); 
		// Refresh sets scoreView's target back to newScore, so the view counts up from the 0 set
		// in the constructor.
		this.refresh(); 
	}

	private void showMedalAnim(int medalIndex)
	{
		// Constructing the animation is what shows it; its end callback continues with the smaller
		// reveals.
		UIMedalBigAnim uiMedalBigAnim = new UIMedalBigAnim(medalIndex); 
		uiMedalBigAnim.callbackOnEnd = new System.Action(this.afterBigMedalAnim); 
	}

	private void afterBigMedalAnim()
	{
		this.checkNewMedal(); 
		// Clicks return as soon as the big animation ends, while the reveals scheduled by
		// checkNewMedal keep running.
		this.enableAllClicks(true); 
	}

	/// <summary>
	/// Reveals one new medal per call, clearing its flag and calling itself again 35 ticks later
	/// until none are left. The bonus counts up 10 ticks after each reveal.
	/// </summary>
	private void checkNewMedal()
	{
		if (this.metaMinigameProgress.isMedal3New)
		{
			// The flag is cleared first so the follow-up call moves on to the next medal, and so a
			// later refresh treats this medal as owned and jumps it to its last frame.
			this.metaMinigameProgress.isMedal3New = false; 
			this.medal3.gotoAndPlay(1); 
			// Stops the clip on its last frame so the medal stays shown.
			this.medal3.metaMovieClip.stopOnEnter[this.medal3.totalFrames - 1] = true; 
			JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL); 

			// Once every flag is false, no branch runs and no further call is scheduled, which
			// ends the chain.
			CallbackWaitEffect.addWaitCallbackToActor(this, new System.Action(this.checkNewMedal), 35); 
			CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(this.addScoreAnim, this, new int[] { this.metaMinigameProgress.modelMinigame.bonusMedal3 }), 10); 
		}
		else
		{
			if (this.metaMinigameProgress.isMedal2New)
			{
				this.metaMinigameProgress.isMedal2New = false; 
				this.medal2.gotoAndPlay(1); 
				this.medal2.metaMovieClip.stopOnEnter[this.medal2.totalFrames - 1] = true; 
				JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL); 
				CallbackWaitEffect.addWaitCallbackToActor(this, new System.Action(this.checkNewMedal), 35); 
				CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(this.addScoreAnim, this, new int[] { this.metaMinigameProgress.modelMinigame.bonusMedal2 }), 10); 
			}
			else
			{
				if (this.metaMinigameProgress.isMedal1New)
				{
					this.metaMinigameProgress.isMedal1New = false; 
					this.medal1.gotoAndPlay(1); 
					this.medal1.metaMovieClip.stopOnEnter[this.medal1.totalFrames - 1] = true; 
					JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL); 

					CallbackWaitEffect.addWaitCallbackToActor(this, new System.Action(this.checkNewMedal), 35); 
					CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(this.addScoreAnim, this, new int[] { this.metaMinigameProgress.modelMinigame.bonusMedal1 }), 10); 
				}
			}
		}
	}

	private void addScoreAnim(int bonusGold)
	{
		// Example: with 200 gold and medals 3 and 2 new worth 50 and 100, goldView starts at 200
		// while progress holds 350; after both reveals bonusView shows 150 and goldView 350.
		this.bonusView.score += bonusGold; 
		this.goldView.score += bonusGold; 
	}


	private void onAgain()
	{
		// The next scene is set up in the callback once the short transition has run.
		UITransitionShort.transitionToCallback(this, new System.Action(this.onTransitionToAgain)); 
		SfxFactory.onClickSound();
	}

	private void onCrossRoad()
	{
		UITransitionShort.transitionToCallback(this, new System.Action(this.onTransitionToCrossRoad)); 
		SfxFactory.onClickSound();
	}

	private void onTransitionToAgain()
	{

		// Only retry assets are unloaded, and a fresh scene is built from the minigame model; the
		// crossroad path below unloads game assets and opens UICrossroad by constructing it.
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

	public override void update ()
	{
		base.update(); 
		if (null != this._bonusBeep)
		{
			// The gold view is not checked, so the beep stops once score and bonus have finished
			// even if gold is still counting.
			if (this.scoreView.isAnimating || this.bonusView.isAnimating)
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
		this.nextScoreTxt.text = this.metaMinigameProgress.nextScoreToBeatStr; 
		this.nextScoreBonusTxt.text = this.metaMinigameProgress.nextBonusStr; 


		// Medals that are already owned jump to their final frame. New ones wait for checkNewMedal
		// to animate them.
		if (this.metaMinigameProgress.hasMedal1 && !this.metaMinigameProgress.isMedal1New)
			this.medal1.gotoAndStop(this.medal1.totalFrames); 

		if (this.metaMinigameProgress.hasMedal2 && !this.metaMinigameProgress.isMedal2New)
			this.medal2.gotoAndStop(this.medal2.totalFrames); 

		if (this.metaMinigameProgress.hasMedal3 && !this.metaMinigameProgress.isMedal3New)
			this.medal3.gotoAndStop(this.medal3.totalFrames); 
	}

	public override void destroy ()
	{
		base.destroy (); 
		if(null != this._bonusBeep) this._bonusBeep.sfxView.volume = 0;
	}

	public virtual MovieClip crossroad { get {return this.visual.getChildByName("crossroad") as MovieClip; }}
	/// <summary>
	/// The button is the child named "crossroad" inside the clip that is also named "crossroad".
	/// </summary>
	public virtual MovieClip crossroadBtn { get {return this.crossroad.getChildByName("crossroad") as MovieClip; }}
	public virtual MovieClip again { get {return this.visual.getChildByName("again") as MovieClip; }}
	public virtual MovieClip panelScore { get {return this.visual.getChildByName("panelScore") as MovieClip; }}
	public virtual MovieClip medal1 { get {return this.visual.getChildByName("medal1") as MovieClip; }}
	public virtual MovieClip medal2 { get {return this.visual.getChildByName("medal2") as MovieClip; }}
	public virtual MovieClip medal3 { get {return this.visual.getChildByName("medal3") as MovieClip; }}
	public virtual TextField goldTxt { get {return this.panelScore.getChildByName("goldTxt") as TextField; }}
	public virtual TextField bonusTxt { get {return this.panelScore.getChildByName("bonusTxt") as TextField; }}
	public virtual TextField nextScoreTxt { get {return this.panelScore.getChildByName("nextScoreTxt") as TextField; }}
	public virtual TextField nextScoreBonusTxt { get {return this.panelScore.getChildByName("nextScoreBonusTxt") as TextField; }}
	public virtual TextField scoreTxt { get {return this.panelScore.getChildByName("scoreTxt") as TextField; }}
	public virtual TextField bestScoreTxt { get {return this.panelScore.getChildByName("bestScoreTxt") as TextField; }}


	/// <summary>
	/// After the first medal, the shorter second screen is used.
	/// </summary>
	public static UIBase createFromProgress(MetaMinigameProgress minigameProgress, int score)
	{
		UIBase stats = null;
		// Read before either constructor calls setNewMedalAndScore, so a round that wins medal 1
		// for the first time still opens this full screen and its reveal.
		if(minigameProgress.hasMedal1)
			stats = new UIEndMinigame2(minigameProgress, score);
		else
			stats = new UIEndMinigame(minigameProgress, score);
		
		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_UI_LOOP, 120); 
		return stats;
	}
}
