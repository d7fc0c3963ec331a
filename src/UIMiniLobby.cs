/*
 * Shows a lobby screen for one minigame and offers play and exit. Its texts and three medal clips
 * are filled from the given progress object. Play runs a full transition whose callback loads the
 * minigame's scene, and exit runs a short transition to the crossroad screen. The options panel is
 * created with this screen and destroyed with it.
 */
using System;

[Serializable]
public class UIMiniLobby : UIBase
{

	public MetaMinigameProgress metaMinigame;
	private UIOptions options;
	
	public UIMiniLobby(MetaMinigameProgress pMetaMinigame) : base( AnimationFactory.ID_UI_MINILOBBY ) {
		metaMinigame = pMetaMinigame;
		
		
		options = new UIOptions();
		
		registerClick( exitBtn, onExit );
		registerClick( playBtn, onPlay );
		// The options panel's main button uses the same exit handler as exitBtn, so both lead to
		// the crossroad screen.
		registerClick( options.mainBtn, onExit );
		
		refresh();
	}
	
	private void onPlay() {
		
		// The transition gets this screen as the UI to destroy, and onMinigameLoaded runs later
		// from the transition's callback rather than immediately.
		UITransition.transitionToCallback(this, new Callback(onMinigameLoaded, this, null));
		SfxFactory.onClickSound();
	}
	
	private void onMinigameLoaded() {
		MainGame.instance.gameSceneManager.loadScene( metaMinigame.modelMinigame.createScene() );
	}
	
	private void onExit () {
		UITransitionShort.transitionTo(this, typeof(UICrossroad));
		SfxFactory.onClickSound();
	}
	
	public override void refresh () {
		base.refresh();
		
		minigameTxt.text = metaMinigame.modelMinigame.name;
		bestTxt.text = metaMinigame.bestScoreStr;
		nextTxt.text = metaMinigame.nextScoreToBeatStr;
		bonusTxt.text = metaMinigame.nextBonusStr;
		
		// Frame 1 marks an earned medal and frame 2 an unearned one; for example, hasMedal1 false
		// stops medal1 on frame 2.
		medal1.gotoAndStop( metaMinigame.hasMedal1 ? 1 : 2 );
		medal2.gotoAndStop( metaMinigame.hasMedal2 ? 1 : 2 );
		medal3.gotoAndStop( metaMinigame.hasMedal3 ? 1 : 2 );
	}
	
	#region BOILERPLATE--------------
	public override void destroy () {
		base.destroy();
		
		// options is a separate UI object built in the constructor, so it is destroyed here
		// alongside the lobby.
		options.destroy();
	}
	public virtual MovieClip exitBtn { get { return visual.getChildByName("exitBtn") as MovieClip; } }
	public virtual MovieClip playBtn { get { return visual.getChildByName("playBtn") as MovieClip; } }
	public virtual TextField bestTxt { get { return visual.getChildByName("bestTxt") as TextField; } }
	public virtual TextField minigameTxt { get { return visual.getChildByName("minigameTxt") as TextField; } }
	public virtual TextField bonusTxt { get { return visual.getChildByName("bonusTxt") as TextField; } }
	public virtual TextField nextTxt { get { return visual.getChildByName("nextTxt") as TextField; } }
	public virtual MovieClip medal3 { get { return visual.getChildByName("medal3") as MovieClip; } }
	public virtual MovieClip medal2 { get { return visual.getChildByName("medal2") as MovieClip; } }
	public virtual MovieClip medal1 { get { return visual.getChildByName("medal1") as MovieClip; } }
	#endregion
	
}
