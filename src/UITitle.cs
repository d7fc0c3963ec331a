/*
 * Runs the title screen. It loads a TitleScene, fades to the UI music, preloads the bundles for
 * the contraption in use and wires the menu buttons. Start destroys the options panel and closes
 * the title. A callback on frame 115 calls kick, which calls titleScene.kick and, after a wait of
 * 60, starts a short transition whose callback loads a TossGameScene. Erasing progress and the
 * mobile link each ask through a yes/no popup first. Destroying the title also destroys the
 * current scene and unloads the title bundle.
 */
using System;

[Serializable]
public class UITitle : UIOpenClose
{

	private UIOptions options;
	private TitleScene titleScene;
	
	public UITitle () : base( AnimationFactory.ID_UI_TITLE, 80, 90 ) {
		
		options = new UIOptions();
		
		titleScene = new TitleScene();
		// The scene loaded here is cleared by destroyScene when the title is destroyed.
		MainGame.instance.gameSceneManager.loadScene( titleScene );
		
		registerClick( startBtn, onClickStart );
		registerClick( creditsBtn, onClickCredits );
		registerClick( eraseAllBtn , onEraseAll );
		registerClick( eraseAllBtnIos , onEraseAll );
		registerClick( moreGamesBtn, MainGame.onMoreGamesZenmerex );
		registerClick( mobileBtn , onMobile );
		
		JukeBox.fadeToMusic( SfxFactory.ID_MUSIC_UI_LOOP , 60 );
		
		renderComponent.animView.registerSound(13, SfxFactory.ID_SFX_UI_MEGAPUNCH_02 );
		renderComponent.animView.registerSound(38, SfxFactory.ID_SFX_TRANSITION_WOOSH_01 );
		renderComponent.animView.registerSound(50, SfxFactory.ID_SFX_TRANSITION_WOOSH_02 );
		
		renderComponent.animView.addCallbackOnFrame(new Callback(kick, this, null),115);
		
		// Mobile builds show eraseAllBtnIos and hide the mobile promotion button. Other builds
		// show eraseAllBtn and mobileBtn.
		eraseAllBtn.visible = !VersionInfo.isMobile;
		eraseAllBtnIos.visible = VersionInfo.isMobile;
		mobileBtn.visible = !VersionInfo.isMobile;
		 
		eraseAllBtnIos.resolutionOffsetX += ResolutionManager.GetXOffsetLeft();
		moreGamesBtn.resolutionOffsetX += ResolutionManager.GetXOffsetLeft();
		moreGamesBtn.resolutionOffsetY = ResolutionManager.GetYOffsetDown();
		
		kickItPanel.resolutionOffsetX += ResolutionManager.GetXOffsetRight();
		eraseAllBtnIos.resolutionOffsetY = ResolutionManager.GetYOffsetDown();
		kickItPanel.resolutionOffsetY = ResolutionManager.GetYOffsetDown();
		
		
		var crntCont = MetaGameProgress.instance.metaWorkShop.metaContraptionUsed.modelContraption.id;
		// Each contraption preloads its own bundle plus MS_Contraptions_5; for example, CONT_3
		// preloads MS_Contraptions_3 and MS_Contraptions_5. CONT_5 needs only its own, and an id
		// matching none of the five preloads nothing.
		if (crntCont == ModelContraptionEnum.CONT_1.id) PrefabManager.getInstance().Preload(new string[] {"MS_Contraptions_1","MS_Contraptions_5"});
		else if (crntCont == ModelContraptionEnum.CONT_2.id) PrefabManager.getInstance().Preload(new string[] {"MS_Contraptions_2","MS_Contraptions_5"});
		else if (crntCont == ModelContraptionEnum.CONT_3.id) PrefabManager.getInstance().Preload(new string[] {"MS_Contraptions_3","MS_Contraptions_5"});
		else if (crntCont == ModelContraptionEnum.CONT_4.id) PrefabManager.getInstance().Preload(new string[] {"MS_Contraptions_4","MS_Contraptions_5"});
        else if (crntCont == ModelContraptionEnum.CONT_5.id) PrefabManager.getInstance().Preload(new string[] {"MS_Contraptions_5"});
        
	}
	
	private void onMobile() {
		// No callback is given for no, so only yes leads anywhere, through onYes opening
		// VersionInfo.urlIOS.
		UIPopUp.createYesNo("This game is also available on mobile!  Please support us and check it out!", new Callback(onYes, this, null), null);
	}
	
	private void onYes() {
		Utils.navigateToURLAndRecord( VersionInfo.urlIOS ); 
	}
	
	private void onEraseAll() {
		UIPopUp.createYesNo("Are you sure you want to delete all your progress?", new Callback(onClickEraseAll, this, null), null);
		SfxFactory.onClickSound();
	}
	
	protected override void onIdle() {
		
		base.onIdle();
		
		if (options == null) {
			options = new UIOptions();
			// A panel created here gets its main button wired to close the panel itself.
			registerClick(options.mainBtn, options.close);
		}	
	}
	
	private void onClickEraseAll() {
		// Progress is cleared and then written out with saveToLocal, so the erased state is also
		// stored. The flash, shake and sound only give feedback.
		MetaGameProgress.instance.clear();
		MetaGameProgress.instance.saveToLocal();
		EffectFlashColor.create(0xffffff,5);
		EffectShake.addToActor(this, 5, 5);
		JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
	}
	
	private void onClickCredits() {
		new UICredits();
		SfxFactory.onClickSound();
	}

	private void onClickStart () {
		SfxFactory.onClickSound();
		// The options panel is its own UI object, so it is destroyed before the title starts
		// closing.
		options.destroy();
		close();
	}
	
	private void kick () {
		// nextUI is scheduled before the scene kick, so the transition follows after the wait of
		// 60.
		CallbackWaitEffect.addWaitCallFctToActor(this, nextUI, 60);
		titleScene.kick();
	}
	
	private void nextUI () {
		// This title is passed as the UI the transition replaces, and the toss game scene is
		// loaded from the transition's callback.
		UITransitionShort.transitionToCallback(this, new Callback(onTransitionToTossGame, this, null));
	}
	
	private void onTransitionToTossGame () {
		MainGame.instance.gameSceneManager.loadScene( new TossGameScene() );
	}
	
	public override void destroy() {
		base.destroy();
		MainGame.instance.gameSceneManager.destroyScene();
		PrefabManager.getInstance().Unload(new string[] {"MS_Interfaces_Title"});
	}

	#region BOILERPLATE--------------
	public virtual MovieClip eraseAllBtn {get{return visual.getChildByName("eraseAllBtn") as MovieClip;}}
	public virtual MovieClip eraseAllBtnIos {get{return visual.getChildByName("eraseAllBtnIos") as MovieClip;}}
	public virtual MovieClip startBtn {get{return kickItPanel.getChildByName("startBtn") as MovieClip;}}
	public virtual MovieClip moreGamesBtn {get{return visual.getChildByName("moreGamesBtn") as MovieClip;}}
	public virtual MovieClip mobileBtn {get{return visual.getChildByName("mobileBtn") as MovieClip;}}
	public virtual MovieClip creditsBtn {get{return kickItPanel.getChildByName("creditsBtn") as MovieClip;}}
	public virtual MovieClip kickItPanel {get{return visual.getChildByName("kickItPanel") as MovieClip;}}
	#endregion

}
