/*
 * Drives the two-step launch input of the toss game. The first mouse press locks the angle gauge
 * and starts the power gauge. The second press locks power, closes this UI and fires the
 * contraption with both gauge percentages. Input is ignored while the toss scene is disabled, and
 * the angle gauge is enabled only in onIdle. On the first play a tutorial clip shows frame 1 while
 * aiming and frame 2 while powering, and each locked gauge steps its blink clip one frame per
 * update.
 */
using System;

[Serializable]
public class UITossLaunch : UIOpenClose
{

	public ViewPowerLaunch viewPower;
	public ViewAngleLaunch viewAngle;
	public TossGameScene tossScene;
	
	public bool blinkAngle;
	public bool blinkPower;

	public UITossLaunch(TossGameScene pTossScene) : base( AnimationFactory.ID_UI_TOSSLAUNCH, 20, 30 ) {
		
		tossScene = pTossScene;
		
		viewPower = new ViewPowerLaunch(this, power);
		viewAngle = new ViewAngleLaunch(this, angle);
		
		// The gauge value counts come from the contraption's precision points, with a fixed 30 on
		// the first play. Power gets pts + 2 and angle pts + 5, so 30 points give 32 and 35.
		var pts = MetaGameProgress.instance.metaWorkShop.metaContraptionUsed.metaStatsPrecision.getCrntPts();
		if (MetaGameProgress.instance.metaTossGame.firstTimePlaying) pts = 30;
		
		viewPower.setNbValue(pts + 2);
		viewAngle.setNbValue(pts + 5);
		// With both gauges disabled, isAiming and isPowering are false, so update ignores presses
		// until onIdle enables the angle gauge.
		viewPower.enabled = false;
		viewAngle.enabled = false;
		
		tuto.visible = false;
		tuto.stop();
		
		renderComponent.animView.addChildOnNewParent( DefaultMainGame.UI_CONTAINER_BELOW );
		
		blinkAngle = false;
		blinkPower = false;
		angleBlinkMc.gotoAndStop(1);
		powerBlinkMc.gotoAndStop(1);
		
		refresh();
		
	}
	
	protected override void onIdle() {
		base.onIdle();
		viewAngle.enabled = true;
		if (MetaGameProgress.instance.metaTossGame.firstTimePlaying) {
			// Inside this branch firstTimePlaying is true, so the tutorial clip is made visible.
			tuto.visible = MetaGameProgress.instance.metaTossGame.firstTimePlaying;
			var efx = EffectFadeOut.addToActorWithSpecificMc(this, tuto, 30, 0xffffff);
			efx.prct = 0.5f;
			EffectGotoEaseOutUI.addToActor(this, tuto.x, tuto.y, tuto);
		}
		refresh();
	}
	
	public override void update () {
		base.update();
		
		if (!tossScene.enabled) return;
		
		if (KeyManager.IsMousePressed()) {
			
			// The else if keeps one press from doing both steps: the press that leaves aiming
			// enables power but cannot also fire.
			if (isAiming) {
				viewPower.enabled = true;
				viewAngle.enabled = false;
				var efx = EffectFadeOut.addToActorWithSpecificMc(this, tuto, 30, 0xffffff);
				efx.prct = 0.5f;
				EffectShakeUI.addToActor(this,  visual, 5, 5);
				// The contraption is loaded when the angle locks, before the power press fires it.
				tossScene.contraption.load();
				JukeBox.playSound( SfxFactory.ID_SFX_UI_SELECT_ANGLE_2 );
				blinkAngle = true;
				refresh();
			} else if (isPowering) {
				viewPower.enabled = false;
				viewAngle.enabled = false;
				blinkPower = true;
				EffectShakeUI.addToActor(this,  visual, 5, 5);
				close();
				// close starts before firing, and the refresh that follows finds neither gauge
				// enabled, so the tutorial is hidden.
				tossScene.fireContraption(viewAngle.prct, viewPower.prct);
				refresh();
			}
			
		}
		
		if (blinkAngle) angleBlinkMc.nextFrame();
		if (blinkPower) powerBlinkMc.nextFrame();
		
	}
	
	public override void refresh() {
		base.refresh();
		// The mode is read from which gauge is enabled. With neither, as before onIdle and after
		// firing, the tutorial clip is hidden.
		if (isAiming) tuto.gotoAndStop(1);
		else if (isPowering) tuto.gotoAndStop(2);
		else tuto.visible = false; 
	}
	
	public virtual bool isAiming { get { return viewAngle.enabled; } }
	public virtual bool isPowering { get { return viewPower.enabled; } }
	
	#region BOILERPLATE--------------
	public virtual MovieClip panel { get { return visual.getChildByName("panel") as MovieClip; } }
	public virtual MovieClip angle { get { return panel.getChildByName("angle") as MovieClip; } }
	public virtual MovieClip power { get { return panel.getChildByName("power") as MovieClip; } }
	public virtual MovieClip tuto { get { return visual.getChildByName("tuto") as MovieClip; } }
	public virtual MovieClip powerMc { get { return power.getChildByName("powerMc") as MovieClip; } }
	public virtual MovieClip powerBlinkMc { get { return powerMc.getChildByName("powerBlinkMc") as MovieClip; } }
	public virtual MovieClip angleMc { get { return angle.getChildByName("angleMc") as MovieClip; } }
	public virtual MovieClip angleBlinkMc { get { return angleMc.getChildByName("angleBlinkMc") as MovieClip; } }
	#endregion
	
}
