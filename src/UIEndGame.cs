/*
 * Shows the end-of-round results screen and credits the round's rewards. The constructor computes
 * gold and XP from the result, writes them into the shared MetaGameProgress at once, saves, and
 * then schedules staggered callbacks that start the score, gold and XP count-ups. Each update
 * derives the level bar from the animated XP, shows the highscore banner, keeps the beep loop in
 * step with the counters and pauses for a level-up animation whenever a level is crossed. Buttons
 * stay disabled until the displayed level catches up with the stored level. Each button leads
 * through a short transition to a scene teardown and either a new toss round or another screen.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class UIEndGame : UIOpenClose
{
	[System.NonSerialized]
	public static UIEndGame instance;
		
	public ViewLevelBar viewLevelBar;
	public ViewScore viewScore;
	public ViewScore viewBonusGold; 
	public ViewScore viewGold; 
	public ViewScore viewXp; 

	public MetaGameProgress metaGameProgress; 
	public int newScore; 
	private CallbackWaitEffect waitShowScore; 
	private CallbackWaitEffect waitAddGold; 
	private CallbackWaitEffect waitAddXp;
	private MetaUpgrade metaUpgradeXp;

	private int newGold;
	private int newXp;

	private JukeboxSfxComponent _bonusBeep;

	private MetaTossGameResult metaResult;
	private int oldHighscore;

	public UIEndGame (MetaTossGameResult pMetaResult)
		: base (AnimationFactory.ID_UI_ENDGAME, 25, 30)
	{
		instance = this;

		// Counts rounds. Once the count passes 5 while the flag is still 0, the counter resets,
		// the flag is set and "showad" is skipped for that round. After that the flag stays 1, so
		// "showad" is instantiated on every later round.
		PlayerPrefs.SetInt ("nextspecof", PlayerPrefs.GetInt ("nextspecof") + 1);

		if (PlayerPrefs.GetInt ("nextspecof") > 5 && PlayerPrefs.GetInt ("specialoffshow") == 0) { 
			PlayerPrefs.SetInt ("nextspecof", 0);
			PlayerPrefs.SetInt ("specialoffshow", 1);			
		} else
			UnityEngine.Object.Instantiate (Resources.Load ("showad"));
			
	  	// The "housead" prefab is loaded on every round, and destroy looks for its copy by name.
	  	UnityEngine.Object.Instantiate(Resources.Load("housead"));
			
		this.metaResult = pMetaResult; 
		this.newScore = this.metaResult.distance; 

		this.viewLevelBar = new ViewLevelBar (this, this.levelBar); 
		this.viewScore = new ViewScore (this, this.scoreTxt); 
		this.viewBonusGold = new ViewScore (this, this.bonusTxt); 
		this.viewGold = new ViewScore (this, this.goldTxt); 
		this.viewXp = new ViewScore (this, this.xpTxt); 

		if (VersionInfo.isMobile)
		{
			this.bonusTxt.y = this.bonusTxt.y - 2; 
			this.goldTxt.y = this.goldTxt.y - 2; 
		}

		this.metaGameProgress = MetaGameProgress.instance; 

		// Read before setNewScore so that it holds the previous best. Negative stored values are
		// clamped to 0.
		this.oldHighscore = System.Math.Max(0, this.metaGameProgress.metaTossGame.bestDistance);
		this.metaGameProgress.metaTossGame.setNewScore(this.newScore); 
		this.metaUpgradeXp = new MetaUpgrade(GameConstants.HERO_LVL); 

		this.registerClick(this.again, new System.Action(this.onAgain)); 
		this.registerClick(this.crossRoadBtn, new System.Action(this.onCrossRoad)); 
		this.registerClick(this.workshopBtn, new System.Action(this.onWorkshop)); 
		this.registerClick(this.lairBtn, new System.Action(this.onLair)); 

		this.viewLevelBar.metaUpgrade = this.metaUpgradeXp; 
		this.viewLevelBar.progressBar.prctEase = 1; 

		// The gold counter starts from the stored total before addBonusToMeta runs; addGold later
		// raises it by newGold so that it ends on the new stored total.
		this.viewGold.score = this.metaGameProgress.metaWorkShop.gold.value; 
		this.viewGold.scoreToShow = this.viewGold.score; 

		this.viewXp.prctEase = 0.1f; 

		// Gold is 6% of distance, truncated, and XP is distance/2000, rounded up. Example: 1000
		// gives 60 gold and ceil(0.5) = 1 XP. A distance of 0 gives 0 of each.
		this.newGold = (int)(this.newScore * 0.1f * 0.6f); 
		this.newXp = (int)System.Math.Ceiling(this.newScore * 0.0005f); 

		this.newGold += (int)(this.metaResult.numGoldCollect1 * GameConstants.FLYING_CURRENCY_CASH_1); 
		this.newGold += (int)(this.metaResult.numGoldCollect2 * GameConstants.FLYING_CURRENCY_CASH_2); 
		this.newGold += (int)(this.metaResult.numGoldCollect3 * GameConstants.FLYING_CURRENCY_CASH_3); 
		this.newGold += (int)(this.metaResult.numGoldCollect4 * GameConstants.FLYING_CURRENCY_CASH_4); 
		this.newGold += this.metaResult.numPowerSmashCloseCall * this.metaResult.closeCallBonus; 
		this.newGold += (int)(this.metaResult.numRunnerHit * GameConstants.RUNNER_CASH); 
		this.newGold += (int)(this.metaResult.numFlyerHit * GameConstants.FLYER_CASH); 

		if (MetaGameProgress.instance.hasDoubler)
			this.newGold *= 2;

		// Captures the hero's level before this round's XP is added. The check below then finds
		// out whether the reward crosses a level.
		this.metaUpgradeXp.value = this.metaGameProgress.metaHero.level.value; 

		this.addBonusToMeta(); 

		// When the reward crosses a level, navigation stays locked until onLevelUpFinished sees
		// the displayed level reach the stored one.
		if (this.metaUpgradeXp.crntLevel < this.metaGameProgress.metaHero.level.crntLevel)
		{
			this.enableAllClicks(false); 
		}

		this.newHighscoreMc.gotoAndStop(1); 
		this.newHighscoreMc.visible = false; 

		this.refresh(); 

		// The delays stagger the count-ups: score first, then gold, then XP.
		waitShowScore = CallbackWaitEffect.addWaitCallFctToActor(this, new System.Action(this.showScore), 60); 
		waitAddGold = CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(this.addGold, this, new int[] { this.newGold }), 90); 
		waitAddXp = CallbackWaitEffect.addWaitCallbackToActor(this, new Callback(this.addXp, this, new int[] { this.newXp }), 120); 

		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_UI_LOOP, 120); 

		// Saves after the rewards are written, so the stored totals do not depend on the
		// animations finishing.
		this.metaGameProgress.saveToLocal(); 

		visual.y += ResolutionManager.GetYOffsetDown();
	}

	private void addBonusToMeta()
	{
		this.metaGameProgress.metaWorkShop.gold.value += this.newGold; 
		this.metaGameProgress.metaHero.level.value += this.newXp; 
	}

	private void showScore()
	{
		this.viewScore.score = this.newScore; 
		this._bonusBeep = JukeBox.playSoundLoop(SfxFactory.ID_SFX_UI_BONUS_BEEP_2, this, true); 
	}

	private void addGold(int gold)
	{
		this.viewGold.score += gold; 
		this.viewBonusGold.score = gold; 
	}

	private void addXp(int xp)
	{
		this.viewXp.score = xp; 
	}

	public override void update ()
	{
		base.update (); 
		
		// Level before this update's recomputation, used below to detect a crossing during this
		// call.
		int crntLevelXp = this.metaUpgradeXp.crntLevel; 
		
		// An old highscore of 0 means there was no previous best, so the banner never shows then.
		// Once shown, it advances a frame on every update.
		if (this.oldHighscore != 0 && this.viewScore.scoreToShow >= this.oldHighscore)
		{
			if (!this.newHighscoreMc.visible)
			{
				JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2); 
				this.newHighscoreMc.visible = true; 
			}
			this.newHighscoreMc.nextFrame(); 
		}

		// Shows the pre-round XP plus whatever the XP counter has reached so far. Example: stored
		// 1000, newXp 3, counter at 1 gives 998, so the bar climbs to the stored value as the
		// counter finishes.
		this.metaUpgradeXp.value = this.metaGameProgress.metaHero.level.value - this.newXp + this.viewXp.scoreToShow; 
		this.viewLevelBar.refresh(); 
		this.viewLevelBar.progressBar.refresh(); 

		// The beep loop plays only while at least one counter is still moving.
		bool isAnyViewAnimating = this.viewScore.isAnimating || this.viewXp.isAnimating || this.viewGold.isAnimating || this.viewBonusGold.isAnimating;
		
		if (null != this._bonusBeep)
		{
			if (isAnyViewAnimating)
				this._bonusBeep.play();
			else
				this._bonusBeep.stop();
		}

		//has changed level
		if (this.metaUpgradeXp.crntLevel > crntLevelXp)
		{
			// Disabling this screen halts these updates while the level-up animation runs. The
			// beep is removed here and recreated in onLevelUpFinished. Each crossed level triggers
			// its own animation.
			UILevelUpAnim anim = new UILevelUpAnim(this.metaUpgradeXp.crntLevel); 
			anim.callbackOnEnd = new System.Action(this.onLevelUpFinished); 
			this.enabled = false; 

			this._bonusBeep.destroyAndRemoveFromActor();
			this._bonusBeep = null;
		}
	}

	public override void destroy ()
	{
		base.destroy (); 
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("housead(Clone)"));
		// Silences a beep loop that is still running when the screen closes.
		if(null != this._bonusBeep) this._bonusBeep.sfxView.volume = 0;
	}

	private void onLevelUpFinished()
	{
		this.enabled = true; 
		if (this.viewScore.isAnimating || this.viewXp.isAnimating || this.viewGold.isAnimating || this.viewBonusGold.isAnimating)
			this._bonusBeep = JukeBox.playSoundLoop(SfxFactory.ID_SFX_UI_BONUS_BEEP_2, this, true); 

		// With several level crossings, the clicks come back only after the last one has played.
		if (this.metaUpgradeXp.crntLevel >= this.metaGameProgress.metaHero.level.crntLevel)
			this.enableAllClicks(true); 
	}


	public virtual void onWorkshop()
	{
		// Each exit button passes the target screen type through the Callback's argument array to
		// onTransitionToExitScreen.
		UITransitionShort.transitionToCallback(this, new Callback(this.onTransitionToExitScreen, this, new Type[] { typeof(UIWorkshop) })); 
		SfxFactory.onClickSound();
	}

	public virtual void onIap()
	{
		UITransitionShort.transitionToCallback(this, new Callback(this.onTransitionToExitScreen, this, new Type[] { typeof(UIMXScreen) })); 
		SfxFactory.onClickSound();
	}

	private void onLair()
	{
		UITransitionShort.transitionToCallback(this, new Callback(this.onTransitionToExitScreen, this, new Type[] { typeof(UILair) })); 
		SfxFactory.onClickSound();
	}

	private void onCrossRoad()
	{
		UITransitionShort.transitionToCallback(this, new Callback(this.onTransitionToExitScreen, this, new Type[] { typeof(UICrossroad) })); 
		SfxFactory.onClickSound();
	}

	private void onAgain()
	{
		UITransitionShort.transitionToCallback(this, new Callback(this.onTransitionToAgain)); 
		SfxFactory.onClickSound();
	}

	private void onTransitionToAgain()
	{
		// Retry unloads through a separate path from the exit screens and rebuilds a fresh
		// TossGameScene.
		UITransition.unloadRetryToss(); 
		
		MainGame.instance.gameSceneManager.destroyScene(); 
		MainGame.instance.gameSceneManager.loadScene(new TossGameScene()); 
	}

	private void onTransitionToExitScreen(System.Type classScreen)
	{
		UITransition.unloadGameAssets(); 

		MainGame.instance.gameSceneManager.destroyScene(); 
		// Builds the target screen through its parameterless constructor once the game scene is
		// gone.
		System.Activator.CreateInstance(classScreen); 
	}



	public override void refresh ()
	{
		base.refresh (); 
		this.bestScoreTxt.text = this.oldHighscore + "";
		// The notice badges show when the lair or workshop has something that can be bought.
		this.noticeLair.visible = this.metaGameProgress.metaHero.metaHeroSkills.hasSkillYouCanBuy; 
		this.noticeWorkshop.visible = this.metaGameProgress.metaWorkShop.hasStuffYouCanBuy; 
	}

	/// <summary>
	/// These accessors look up children by name on each access and are not cached. Nested ones such
	/// as noticeLair go through their parent accessors first.
	/// </summary>
	public virtual MovieClip panelBtn { get {return this.visual.getChildByName("panelBtn") as MovieClip; }}
	public virtual MovieClip again { get {return this.visual.getChildByName("again") as MovieClip; }}
	public virtual MovieClip panelScore { get {return this.visual.getChildByName("panelScore") as MovieClip; }}
	public virtual MovieClip crossRoadBtn { get {return this.panelBtn.getChildByName("crossRoadBtn") as MovieClip; }}
	public virtual MovieClip workshopBtn { get {return this.panelBtn.getChildByName("workshopBtn") as MovieClip; }}
	public virtual MovieClip lairBtn { get {return this.panelBtn.getChildByName("lairBtn") as MovieClip; }}
	public virtual MovieClip noticeLair { get {return this.lairBtn.getChildByName("noticeMc") as MovieClip; }}
	public virtual MovieClip noticeWorkshop { get {return this.workshopBtn.getChildByName("noticeMc") as MovieClip; }}
	public virtual TextField scoreTxt { get {return this.panelScore.getChildByName("scoreTxt") as TextField; }}
	public virtual TextField bestScoreTxt { get {return this.panelScore.getChildByName("bestScoreTxt") as TextField; }}
	public virtual TextField bonusTxt { get {return this.panelScore.getChildByName("bonusTxt") as TextField; }}
	public virtual TextField goldTxt { get {return this.panelScore.getChildByName("goldTxt") as TextField; }}
	public virtual TextField xpTxt { get {return this.panelScore.getChildByName("xpTxt") as TextField; }}
	public virtual MovieClip levelBar { get {return this.panelScore.getChildByName("levelBar") as MovieClip; }}
	public virtual MovieClip newHighscoreMc { get {return this.panelScore.getChildByName("newHighscoreMc") as MovieClip; }}
}
