/*
 * Runs the final boss as a scripted sequence. The intro quote plays while the boss cannot be hit.
 * The first later hit plays quote 1, and the first hit after quote 1 ends plays quote 2. Quote 2's
 * frame 120 starts the cannon animation, which schedules the boss music and then quote 3, and the
 * end of quote 3 starts the battle. In battle each hit costs one hp; at zero the boss explodes in
 * loops and waits for a mouse press to run the finishing animation. That animation removes the
 * hero, fades out, tears down the scene and opens the ending UI.
 */
using System;

[System.Serializable]
public class LastBoss:Enemy
{
	
	/// <summary>
	/// Set by the first hit after the intro so that quote 1 plays only once.
	/// </summary>
	private bool hasHitOnce;
	/// <summary>
	/// True only from the end of quote 1 until the next hit, which plays quote 2 and clears it
	/// again.
	/// </summary>
	private bool canDoQuote2;
	/// <summary>
	/// True until the intro animation ends and setIdle runs; onHit ignores every hit while it is
	/// set.
	/// </summary>
	private bool isInIntro;
	
	private GameEffect quote ;
	
	public LastBossRenderer lastBossRenderComponent;
	
	public LastBossBehavior lastBossBehavior;
	
	/// <summary>
	/// Only hits after battleHasStarted count, so the boss takes 10 battle hits to die.
	/// </summary>
	private int hp = 10;
	
	private bool battleHasStarted;
	
	/// <summary>
	/// Set once the finish-him tutorial is on screen; update then waits for a mouse press.
	/// </summary>
	private bool _waitForFinishHim = false;
	
	/// <summary>
	/// Once true, the self-rescheduling explosion and explosion-sound loops stop at their next
	/// call.
	/// </summary>
	private bool  _powerSmashAttack = false;
	private GameEffect _fxFinishHim ;
	
	
	public LastBoss()
	{
		// Swaps the default renderer for the boss renderer showing the intro animation; when that
		// animation ends, setIdle switches to idle and enables hits.
		renderComponent.destroyAndRemoveFromActor();
		lastBossRenderComponent =LastBossRenderer.addToActor(this,CameraFlashContainers.instance.enemyVisual,AnimationFactory.ID_FX_NOAH_INTRO);
		renderComponent = lastBossRenderComponent;
		
		renderComponent.animView.addEndCallback(new Callback(setIdle,this,null));
		renderComponent.animView.registerSound(150,SfxFactory.ID_SFX_BOSS1_SPECIAL);
		
		lastBossBehavior = LastBossBehavior.addToActor(this);
		
		physicComponent = PhysicComponent.addToActor(this);
		// Zero gravity keeps the boss at its height; only LastBossBehavior moves it, and only
		// along x.
		physicComponent.gravY = 0;
		
		collisionComponent.callbackOnCollision = new Callback(onHit,this,null) ;
		
		circleColComponent.circleCol.radius = 125;
		circleColComponent.circleCol.y = -75;
		circleColComponent.circleCol.x = -100;
		
		// Kept off during the intro so nothing can hit the boss until setIdle turns it on.
		circleColComponent.enabled = false ;
		
		hasHitOnce = false ;
		canDoQuote2 = false ;
		isInIntro = true ;
		
		// Same x as LastBossBehavior.getIdleX, so the boss starts at its idle spot.
		px = CameraFlash.mainCamera.boundsFOV.right -150;
		py = 440;
		
		quote = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_NOAH_INTRO_QUOTE,(int)px,(int)py);
		quote.renderComponent.animView.registerSound(3,SfxFactory.ID_SFX_VOICE_ACTING_END_1_SCARED);
		quote.renderComponent.animView.registerSound(85,SfxFactory.ID_SFX_VOICE_ACTING_END_2_OH_GOD);
		// The intro quote text fields are nudged right after the quote is created, before it is
		// shown.
		fixTxtFieldForUnity(quote.renderComponent.animView);
		
		
		battleHasStarted = false ;
	}
	
	/// <summary>
	/// Follows a fixed child path inside each quote animation and shifts or resizes its named text
	/// fields; the path differs per animation id, and any other id is left untouched.
	/// </summary>
	private void fixTxtFieldForUnity(FlashAnimationView flashAnimView)
	{
		int id = flashAnimView.animId ;
		if(id == AnimationFactory.ID_FX_NOAH_INTRO_QUOTE)
		{
			MovieClip outer = flashAnimView.anim.getChildAt(0) as MovieClip;
			MovieClip middle = outer.getChildAt(0) as MovieClip;
			MovieClip inner = middle.getChildAt(0) as MovieClip;
			TextField auto0Txt = inner.getChildByName("AUTO_0") as TextField;
			auto0Txt.x +=5;
		}else if(id == AnimationFactory.ID_FX_NOAH_QUOTE_2)
		{
			MovieClip outer = flashAnimView.anim.getChildAt(1) as MovieClip;
			MovieClip inner = outer.getChildAt(0) as MovieClip;
			TextField auto1Txt = inner.getChildByName("AUTO_1") as TextField;
			auto1Txt.y +=4;
		}else if(id == AnimationFactory.ID_FX_NOAH_QUOTE_3)
		{
			MovieClip outer = flashAnimView.anim.getChildAt(1) as MovieClip;
			MovieClip inner = outer.getChildAt(0) as MovieClip;
			TextField auto0Txt = inner.getChildByName("AUTO_0") as TextField;
			TextField auto1Txt = inner.getChildByName("AUTO_1") as TextField;
			auto0Txt.x +=4;
			auto0Txt.y +=2;
			auto1Txt.size = 30;
			auto1Txt.x +=2;
			auto1Txt.y +=2 ;
		}else if(id == AnimationFactory.ID_FX_NOAH_QUOTE_LOSE)
		{
			MovieClip outer = flashAnimView.anim.getChildAt(1) as MovieClip;
			MovieClip inner = outer.getChildAt(0) as MovieClip;
			TextField auto0Txt = inner.getChildByName("AUTO_0") as TextField;
			TextField auto1Txt = inner.getChildByName("AUTO_1") as TextField;
			auto0Txt.size = 12 ;
			auto1Txt.y +=2;
		}
	}
	
	
	/// <summary>
	/// Puts the flags into their after-quotes state, jumps the cannon to its final frame, removes
	/// the intro quote, starts the battle, then drops straight into down mode.
	/// </summary>
	private void DEBUG_SkipToBattle()
	{
		hasHitOnce = true ;
		canDoQuote2 =false;
		isInIntro = false ;
		setIdle();
		
		lastBossRenderComponent.skipToCanon();
		quote.destroy();
		startBattle();
		lastBossBehavior.setDownMode();
	}
	
	private void onHit()
	{
		// Once dead, further collisions do nothing.
		if(hp <= 0)return ;
		
		if(isInIntro)return ;
		
		// Hits before the battle only advance the quotes; a hit while quote 1 is still playing
		// (canDoQuote2 false) just plays the flash, shake and kickback below.
		if(!hasHitOnce)
		{
			hasHitOnce = true ;
			GameEffect fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_NOAH_QUOTE_1,(int)px,(int)py);
			fx.renderComponent.animView.addEndCallback(new Callback(onEndQuote1,this,null));
			fx.renderComponent.animView.registerSound(3,SfxFactory.ID_SFX_VOICE_ACTING_END_3_OUCH);
			fx.renderComponent.animView.registerSound(75,SfxFactory.ID_SFX_VOICE_ACTING_END_4_DUDE_WTF);
			fixTxtFieldForUnity(fx.renderComponent.animView);
		}else if(canDoQuote2)
		{
			GameEffect fx2 = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_NOAH_QUOTE_2,(int)px,(int)py);
			fx2.renderComponent.animView.addCallbackOnFrame(new Callback(onEndQuote2,this,null),120);
			fx2.renderComponent.animView.registerSound(3,SfxFactory.ID_SFX_VOICE_ACTING_END_5_HE_WONT_STOP);
			fx2.renderComponent.animView.registerSound(120,SfxFactory.ID_SFX_VOICE_ACTING_END_6_HOW_ABOUT_THIS);
			fixTxtFieldForUnity(fx2.renderComponent.animView);
			canDoQuote2 = false ;
			
			// The music fades over 120 frames, ending as the frame-120 callback starts the cannon
			// animation that later brings in the boss music.
			JukeBox.fadeAllMusicToDestroy(120);
		}
		
		if(battleHasStarted)
		{
			hp--;
			if(hp <= 0)die();
		}
			
		
		// Every accepted hit, including those during the quote phase, flashes, shakes and knocks
		// back the boss.
		EffectFadeOut.addToActor(this,10,0xffffff);
		EffectShake.addToActor(this,15,15);
		EffectKickBack.addToActor(this,30,0);
		
	
		
		
	}
	
	
	
	
	
	private void die()
	{
		// The win is recorded before any effects run and saved at the end of this method.
		MetaGameProgress.instance.metaTossGame.hasCompleteBossFight = true ;
		
		// Turning off the behavior also stops missiles, because throwMissile returns early when
		// the component is disabled.
		collisionComponent.enabled = false ;
		lastBossBehavior.enabled = false;
		
		createExplosion();
		createExplosionSound();
		
		// The tutorial appears 120 frames after death while the explosion loops keep running.
		CallbackWaitEffect.addWaitCallFctToActor(this,showFinishHimTuto,120);
		
		JukeBox.fadeAllMusicToDestroy(60);
		
		LastBossScene.instanceLast.hero.dashComponent.canDash  = false ;
		MetaGameProgress.instance.saveToLocal();
		
	}
	
	
	
	
	
	
	private void showFinishHimTuto()
	{
		_fxFinishHim = GameEffect.createLoopFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_TUTOPOWERSMASHLASTBOSS,0,0);
		_fxFinishHim.px += ResolutionManager.GetXOffsetRight();
		_waitForFinishHim = true;
	}
	
	
	
	
	
	
	/// <summary>
	/// Reschedules itself every 7 frames until _powerSmashAttack is set; random*300-200 places each
	/// blast between 200 px before and 100 px after the boss on each axis.
	/// </summary>
	private void createExplosion()
	{
		//wait is power smash attack is true ,do nothng
		if(_powerSmashAttack)return ;
		
		GameEffect fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_WEAPON_IMPACT_EXPLOSION,(int)(px+Math.random()*300-200),(int)(py +Math.random()*300-200));
		fx.physicComponent = PhysicComponent.addToActor(fx);
		
		CallbackWaitEffect.addWaitCallFctToActor(this,createExplosion,7);
		EffectFadeOut.addToActor(this,10,0xff0000);
		EffectShake.addToActor(this,15,15);
	}
	
	private void createExplosionSound()
	{
		//wait is power smash attack is true ,do nothng
		if(_powerSmashAttack)return ;
		
		// Plays the cannon sound every 20 frames, with the same stop flag as createExplosion.
		CallbackWaitEffect.addWaitCallFctToActor(this,createExplosionSound,20);
		JukeBox.playSound(SfxFactory.ID_SFX_CANON_OUT);
	}
	
	/// <summary>
	/// Reschedules itself every 10 frames; each call adds a foot or head effect parented into the
	/// boss visual, shakes boss and camera, and throws two planks.
	/// </summary>
	private void createRandomFoot()
	{
		FxPowerSmashFx foot = new FxPowerSmashFx(true);
		// Random 0..99; raises the effect by that much and offsets its back layer by rise-30
		// to match.
		int rise = (int)(Math.random()*100);
		foot.px = px + Math.random()*300-200;
		foot.py = py - rise ;
		foot.setRandomFootOrHeadInWater();
		foot.renderComponentBack.animView.addChildOnNewParent(renderComponent.animView.visual);
		foot.renderComponentBack.yVisualOffset = rise-30;
		
		foot.renderComponent.animView.addChildOnNewParent(renderComponent.animView.visual);
		// A coin flip mirrors each effect horizontally.
		foot.renderComponent.animView.scaleX = Math.random() >=0.5f?1:-1;
		
		
		
		CallbackWaitEffect.addWaitCallFctToActor(this,createRandomFoot,10);
		EffectShake.addToActor(this,0,15);
		EffectFadeOut efx = EffectFadeOut.addToActor(this,10,0xff0000);
		efx.prct = 0.5f;
		
		EffectShake.addToActor(CameraFlash.mainCamera,15,15);
		
		createPlank();
		createPlank();
	}
	
	
	
	private void createExplosionSoundDelete()
	{
		// Plays the delete sound every 20 frames by rescheduling itself.
		CallbackWaitEffect.addWaitCallFctToActor(this,createExplosionSoundDelete,20);
		JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
	}
	
	
	
	private void createPlank()
	{
		// Starts within 25 px of the boss x and 75 px above its y; vx lies in [-5,5) and vy in
		// [-15,-10), so the plank flies up until gravity 0.3 pulls it back, spinning at 20 to 50.
		GameEffectRotate plank = GameEffectRotate.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_LASTBOSSPLANK,(int)(px+Math.random()*50-25),(int)(py-75+Math.random()*50-25));
		plank.physicComponent.vx  =Math.random()*10-5;
		plank.physicComponent.vy = Math.random()*5-15;
		plank.physicComponent.gravY = 0.3f;
		
		plank.rotateSpeed = 20+Math.random()*30;
		
		
		
	}
	
	
	//QUOTE
	
	
	private void onEndQuote2()
	{
		startCanonAnim();
	}
	
	
	
	private void onEndQuote1()
	{
		// Quote 2 is only possible from here on, and only on the next hit.
		canDoQuote2 = true ;
	}
	
	
	
	private void setIdle()
	{
		// Runs as the intro animation's end callback; from here onHit accepts hits and the circle
		// collider is on.
		lastBossRenderComponent.setIdleAnim();
		isInIntro = false ;
		circleColComponent.enabled = true;
	}
	
	
	private void startCanonAnim()
	{
		lastBossRenderComponent.setCanonIntroAnim();
		
		// Music starts at frame 97 of the cannon intro and quote 3 at frame 180.
		CallbackWaitEffect.addWaitCallFctToActor(this,startMusic,97);
		
		CallbackWaitEffect.addWaitCallFctToActor(this,showQuote3,180);
	}
	
	
	public virtual void gameOverGoAway()
	{
		// Stops attacks and sends the boss right at 5 per frame while the losing quote plays near
		// the camera's right edge.
		lastBossBehavior.enabled = false ;
		physicComponent.vx = 5;
		GameEffect fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_NOAH_QUOTE_LOSE,(int)(CameraFlash.mainCamera.boundsFOV.right-100),(int)py);
		JukeBox.playSound(SfxFactory.ID_SFX_VOICE_ACTING_END_9_LOL);
		
		fx.renderComponent.animView.registerSound(72,SfxFactory.ID_SFX_VOICE_ACTING_END_10_LOL2);
		fixTxtFieldForUnity(fx.renderComponent.animView);
	}
	
	
	
	private void showQuote3()
	{
		GameEffect fx = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_NOAH_QUOTE_3,(int)px,(int)py);
		
		// The battle begins only when quote 3 finishes playing.
		fx.renderComponent.animView.addEndCallback(new Callback(startBattle,this,null));
		
		fx.renderComponent.animView.registerSound(3,SfxFactory.ID_SFX_VOICE_ACTING_END_7_YEAH);
		fx.renderComponent.animView.registerSound(45,SfxFactory.ID_SFX_VOICE_ACTING_END_8_JUSTLIKEINTHEBIBLE);
		fixTxtFieldForUnity(fx.renderComponent.animView);
	}
	
	
	
	private void startBattle()
	{
		lastBossBehavior.setAttackMode();
		
		// Only from here do hits reduce hp.
		battleHasStarted = true ;
	}
	
	
	private void startMusic()
	{
		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_INGAME_BOSS,0);
		
		
		
		GameEffect.createLoopFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_THUNDERSTORM,
		0,0);
		
		JukeBox.playSound(SfxFactory.ID_SFX_THUNDER);
		
		collisionComponent.enabled = false ;
		
	}
	
	
	public override void update()
	{
		base.update();
		// Reacts to the first mouse press after the tutorial; clearing _waitForFinishHim keeps
		// later presses from repeating this.
		if(_waitForFinishHim && KeyManager.IsMousePressed())
		{
			_waitForFinishHim = false;
			
			// Setting this flag ends the explosion loops started in die.
			_powerSmashAttack = true ;
			
			_fxFinishHim.destroy();
			
			GameEffectPlayOnce fxPowerSmash = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual,AnimationFactory.ID_FX_THUNDERNESS,(int)LastBossScene.instanceLast.hero.px,(int)LastBossScene.instanceLast.hero.py);
			
			fxPowerSmash.renderComponent.animView.addEndCallback(new Callback(startPowerAnim,this,null));
			
			fxPowerSmash.renderComponent.animView.fps = 30;
			fxPowerSmash.renderComponent.animView.controlChildrenTimeLineRecursively = true ;
			
			// Nearly freezes the game during the charge effect; startPowerAnim restores speed 1
			// when that effect ends.
			GameSpeed.speed = 0.01f;
			
			JukeBox.playSound(SfxFactory.ID_SFX_CANON_5_LOAD_2);
			JukeBox.playSound(SfxFactory.ID_SFX_ENEMY_CHARGE_UP);
			
			LastBossScene.instanceLast.cameraFollow.actorToFollow = LastBossScene.instanceLast.hero;
		}
	}
	
	
	
	/// <summary>
	/// Runs when the charge effect finishes: restores speed, starts the foot and delete-sound
	/// loops, removes the hero and points the camera at the boss.
	/// </summary>
	private void startPowerAnim()
	{
		GameSpeed.speed = 1.0f	;
		
		createRandomFoot();
		createExplosionSoundDelete();
		JukeBox.playSound(SfxFactory.ID_SFX_HERO_CHARGE_UP_END);
		
		EffectFlashColor.create(0xffffff,60);
		
		LastBossScene.instanceLast.hero.destroy();
		
		
		LastBossScene.instanceLast.cameraFollow.actorToFollow = this ;
		LastBossScene.instanceLast.cameraFollow.offsetX = -50 ;
		
		// The fade to white starts 120 frames later.
		CallbackWaitEffect.addWaitCallFctToActor(this,startFadeWhite,120);
		
	}
	
	
	
	private void startFadeWhite()
	{
		//fade to white 
		
		EffectFlashColorFadeIn.create(0xffffff,180,new Callback(afterFade,this,null));
		
		
		
	}
	
	
	/// <summary>
	/// Runs once the white fade-in completes.
	/// </summary>
	private void afterFade()
	{
		FxBackground.setBackGroundColor(0xffffff);
		JukeBox.playSound(SfxFactory.ID_SFX_BIG_EXPLOSION);
		MainGame.instance.gameSceneManager.destroyScene();
		// These are scheduled on MainGame.dummyActor rather than the boss, since the scene holding
		// the boss was just destroyed; music follows at 240 frames and the ending UI at 300.
		CallbackWaitEffect.addWaitCallFctToActor(MainGame.dummyActor,startLastMusic,240);
		CallbackWaitEffect.addWaitCallFctToActor(MainGame.dummyActor,startLastScene,300);
	}
	
	private void startLastMusic()
	{
		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_ENDING,60);
	}
	
	private void startLastScene()
	{
		EffectFlashColor efx = EffectFlashColor.create(0xffffff,180);
		efx.start();
		
		new UIEndingPart1();
	}
}
