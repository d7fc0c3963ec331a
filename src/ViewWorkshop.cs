/*
 * Runs a workshop screen where the player steps through contraptions, buys locked ones, picks
 * which owned one is in use and buys stat upgrades for it. One value, indexContraption, is shared
 * by everything: it indexes metaWorkshop.metaContraptions, the workshop scene's contraption views
 * and containers, and the six static coordinate tables. The click handlers registered in the
 * constructor change meta state and then call refresh, which binds the panels to the selected
 * contraption, sets where their goto effects should move and chooses which buttons show. Buying a
 * contraption starts a timed sequence: a 2000 wait, then afterWait spawns an effect whose frame
 * callbacks shake, flash and thunder, and whose end callback calls afterUpgradeAwesomeness;
 * skipUpgradeAnim cuts this sequence short. The nested CallableAction classes wrap delegates as
 * ICallable so they can be passed to registerClick and Callback.
 */
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class ViewWorkshop : ViewBase
{
	public ViewContraptionStatsDetails viewPower;
	public ViewContraptionStatsDetails viewSmash;
	public ViewContraptionStatsDetails viewPrecision;
	public ViewContraptionSmall viewPowerSmall;
	public ViewContraptionSmall viewSmashSmall;
	public ViewContraptionSmall viewPrecisionSmall;
	public ViewUpgradeBtn viewUpgradeBtn;
	public int indexContraption;
	public MetaWorkshop metaWorkshop;
	[System.NonSerialized]
	public static UnityScript.Lang.Array X_POWER = new UnityScript.Lang.Array(new int[] { 530, 539, 548, 546, 590 });
	[System.NonSerialized]
	public static UnityScript.Lang.Array Y_POWER = new UnityScript.Lang.Array(new int[] { 197, 180, 195, 169, 195 });
	[System.NonSerialized]
	public static UnityScript.Lang.Array X_SMASH = new UnityScript.Lang.Array(new int[] { 148, 148, 175, 148, 128 });
	[System.NonSerialized]
	public static UnityScript.Lang.Array Y_SMASH = new UnityScript.Lang.Array(new int[] { 385, 385, 202, 338, 370 });
	[System.NonSerialized]
	public static UnityScript.Lang.Array X_PRECISION = new UnityScript.Lang.Array(new int[] { 178, 178, 362, 379, 148 });
	[System.NonSerialized]
	public static UnityScript.Lang.Array Y_PRECISION = new UnityScript.Lang.Array(new int[] { 179, 179, 169, 169, 170 });
	/// <summary>
	/// Display objects to flash once a purchase finishes. buyContraption sets it to the whole
	/// contraption container, and buyUpgrade sets it to the children that match the upgraded stat's
	/// asset classes.
	/// </summary>
	private UnityScript.Lang.Array _partUpgraded;
	private UIEffect _fxUpgrade;
	/// <summary>
	/// Holds the 2000 wait started by startUpgradeAwesomeAnim. skipUpgradeAnim reads its destroyed
	/// flag to tell whether the wait is still pending or the effect has started.
	/// </summary>
	private CallbackTimerEffect _fxUpgradeCallback;
	private UIWorkshop _screenWorkshop;
	private WorkshopScene _workshopScene;

	public ViewWorkshop(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		// The stats views must exist before the registrations below, because those read
		// viewPower.upgradeBtn and the other upgrade buttons.
		viewUpgradeBtn = new ViewUpgradeBtn(pScreen, upgradeBtn);
		viewPower = new ViewContraptionStatsDetails(pScreen, powerPanel);
		viewSmash = new ViewContraptionStatsDetails(pScreen, smashPanel);
		viewPrecision = new ViewContraptionStatsDetails(pScreen, precisionPanel);
		viewPowerSmall = new ViewContraptionSmall(pScreen, powerPanelNotOwned);
		viewSmashSmall = new ViewContraptionSmall(pScreen, smashPanelNotOwned);
		viewPrecisionSmall = new ViewContraptionSmall(pScreen, precisionPanelNotOwned);
		indexContraption = 0;
		pScreen.registerClick(prev, new CallableAction(selectPrev));
		pScreen.registerClick(next, new CallableAction(selectNext));
		pScreen.registerClick(upgradeBtn, new CallableAction(buyContraption));
		pScreen.registerClick(useBtn, new CallableAction(useContraption));
		// Each stats upgrade button carries its own view as the callback argument, so one
		// buyUpgrade method serves all three panels.
		pScreen.registerClickWithCallback(viewPower.upgradeBtn, new Callback(new CallableAction<ViewContraptionStatsDetails>(buyUpgrade), this, new UnityScript.Lang.Array(new ViewContraptionStatsDetails[]{ viewPower })));
		pScreen.registerClickWithCallback(viewSmash.upgradeBtn, new Callback(new CallableAction<ViewContraptionStatsDetails>(buyUpgrade), this, new UnityScript.Lang.Array(new ViewContraptionStatsDetails[]{ viewSmash })));
		pScreen.registerClickWithCallback(viewPrecision.upgradeBtn, new Callback(new CallableAction<ViewContraptionStatsDetails>(buyUpgrade), this, new UnityScript.Lang.Array(new ViewContraptionStatsDetails[]{ viewPrecision })));
		// pScreen must be a UIWorkshop. If it is not, the as-cast yields null and the next line
		// throws.
		_screenWorkshop = pScreen as UIWorkshop;
		_workshopScene = _screenWorkshop.workshopScene;
	}

	void useContraption()
	{
		EffectFadeOut effectFadeOut = EffectFadeOut.addToActorWithSpecificMc(actor, getCurrentContainerMc(), 60, 16777215);
		// Starts the fade-out effect halfway through, so the flash on the chosen contraption is
		// shorter.
		effectFadeOut.prct = 0.5f;
		metaWorkshop.metaContraptionUsed = getSelectedMetaContraption();
		JukeBox.playSound(SfxFactory.ID_SFX_UI_BTN_PRESS);
		JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL);
		refresh();
	}

	public virtual void buyContraption()
	{
		MetaContraptionProgress metaContraptionProgress = getSelectedMetaContraption();
		if (metaContraptionProgress.hasEnoughMoneyToBuy)
		{
			// This is called before isOwned is set, so it takes the not-owned branch and sends the
			// three small panels to y = -100, above the screen.
			setPanelsPosAwayFromCenter();
			metaWorkshop.gold.value -= metaContraptionProgress.modelContraption.cost;
			metaContraptionProgress.isOwned = true;
			metaWorkshop.metaContraptionUsed = metaContraptionProgress;
			// The whole container is stored so that the final flash covers the entire newly bought
			// contraption.
			_partUpgraded = new UnityScript.Lang.Array(new DisplayObjectContainer[]{ getCurrentContainerMc() });
			JukeBox.playSound(SfxFactory.ID_SFX_UI_BUY);
			// No refresh happens here. The buttons stay hidden until the animation sequence ends
			// in afterUpgradeAwesomeness.
			startUpgradeAwesomeAnim();
		}
		else
		{
			askForMoney();
		}
	}

	/// <summary>
	/// Requires that startUpgradeAwesomeAnim has run, because _fxUpgradeCallback is read without a
	/// null check.
	/// </summary>
	public virtual void skipUpgradeAnim()
	{
		// If the 2000 wait has not finished, cancelling it stops afterWait from ever creating the
		// effect. Otherwise the effect already exists and is destroyed.
		if (!_fxUpgradeCallback.destroyed)
		{
			_fxUpgradeCallback.destroyAndRemoveFromActor();
		}
		else
		{
			_fxUpgrade.destroy();
		}
		// These four calls do directly the view refresh, thunder, part flash and final step that
		// the effect's frame and end callbacks would have done.
		getCurrentContraptionView().refresh();
		thunder();
		flashPart(_partUpgraded);
		afterUpgradeAwesomeness();
	}

	public virtual void buyUpgrade(ViewContraptionStatsDetails viewStats)
	{
		MetaContraptionStatsProgress metaContraptionStatsProgress = viewStats.metaStats;
		if (metaContraptionStatsProgress.hasEnoughMoneyToUpgrade)
		{
			// Subtracts the cost of the next level from gold. Then the level's value is set to its
			// xpToNext, which moves the stat on to that level.
			metaWorkshop.gold.value = metaWorkshop.gold.value - metaContraptionStatsProgress.getCostNextLvl();
			metaContraptionStatsProgress.lvl.value = metaContraptionStatsProgress.lvl.xpToNext;
			// Blinks the stat's last level marker so the player sees which bar grew.
			EffectBlinking.addToActorWithSpecificMc(screen, viewStats.getLastLvlMc(), 30, 16777215);
			// Collects the children of the selected contraption's animation whose classes match
			// this stat's asset classes, so only the upgraded parts flash.
			_partUpgraded = FlashAnimationView.getChildOfClassesRecur(_workshopScene.getContraptionView(indexContraption).animView.anim, viewStats.metaStats.modelStats.assetsClasses, new UnityScript.Lang.Array());
			// The contraption is owned at this point, so this pushes the three stats panels'
			// targets outward from the centre with easing.
			setPanelsPosAwayFromCenter();
			JukeBox.playSound(SfxFactory.ID_SFX_UI_BUY);
			JukeBox.playSound(SfxFactory.ID_SFX_UPGRADE_SIMPLE);
			flashPart(_partUpgraded);
			getCurrentContraptionView().refresh();
			screen.refresh();
			EffectShake.addToActor(_workshopScene.camera, 15, 15);
		}
		else
		{
			askForMoney();
		}
	}

	void shakeScreen(int force)
	{
		EffectShake.addToActor(screen, force, force);
		if (_fxUpgrade != null)
		{
			// _fxUpgrade is null until afterWait has run, so only the screen shakes before that.
			EffectShake.addToActor(_fxUpgrade, force, force);
		}
	}

	void shakeUpgrade(int force)
	{
		// Shakes the effect horizontally only, with a vertical force of 0. It is called only from
		// frame callbacks on _fxUpgrade itself, so the effect exists.
		EffectShake.addToActor(_fxUpgrade, force, 0);
	}

	void startUpgradeAwesomeAnim()
	{
		// Hides every action control so nothing can be clicked while the purchase animation plays.
		useBtn.visible = false;
		inUseLabel.visible = false;
		upgradeBtn.visible = false;
		upgradeLabel.visible = false;
		_fxUpgradeCallback = CallbackTimerEffect.addWaitCallFctToActor(screen, new CallableAction(afterWait), 2000);
		JukeBox.fadeToMusic(SfxFactory.ID_SFX_UPGRADE_ATTITUDE_2, 60);
		((UIWorkshop)screen).startUpgradeMode(true);
	}

	void afterWait()
	{
		// Places the effect at the horizontal centre of the game area, plus the left offset, and
		// 224 above the bottom edge, plus the top offset.
		_fxUpgrade = UIEffect.createStaticUiFx(AnimationFactory.ID_FX_UPGRADESTRUCTURE, (int)(ResolutionManager.getGameWidth() * 0.5f + ResolutionManager.GetXOffsetLeft()), ResolutionManager.getGameHeight() + ResolutionManager.GetYOffsetUp() - 224);
		// When the animation ends, afterUpgradeAwesomeness restores the music and turns upgrade
		// mode off.
		_fxUpgrade.renderComponent.animView.addEndCallback(new Callback(new CallableAction(afterUpgradeAwesomeness), this, null));
		// At frame 280 the thunder flash and the flash of the bought parts fire together.
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction(thunder), this, null), 280);
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction<UnityScript.Lang.Array>(flashPart), this, new UnityScript.Lang.Array(new UnityScript.Lang.Array[]{ _partUpgraded })), 280);
		// Refreshes the contraption view at frame 100, before the climax at frame 280.
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction(getCurrentContraptionView().refresh), getCurrentContraptionView(), null), 100);
		// Seven horizontal shakes of force 5 are placed at frames 95, 115, 135, 153, 175, 192 and
		// 209.
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction<int>(shakeUpgrade), this, new UnityScript.Lang.Array(new int[]{ 5 })), 95);
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction<int>(shakeUpgrade), this, new UnityScript.Lang.Array(new int[]{ 5 })), 115);
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction<int>(shakeUpgrade), this, new UnityScript.Lang.Array(new int[]{ 5 })), 135);
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction<int>(shakeUpgrade), this, new UnityScript.Lang.Array(new int[]{ 5 })), 153);
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction<int>(shakeUpgrade), this, new UnityScript.Lang.Array(new int[]{ 5 })), 175);
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction<int>(shakeUpgrade), this, new UnityScript.Lang.Array(new int[]{ 5 })), 192);
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction<int>(shakeUpgrade), this, new UnityScript.Lang.Array(new int[]{ 5 })), 209);
		// The shop background is removed at frame 209, the same frame as the last shake.
		_fxUpgrade.renderComponent.animView.addCallbackOnFrame(new Callback(new CallableAction(removeBackgroundShop), this, null), 209);
		_fxUpgrade.renderComponent.animView.registerSound(2, SfxFactory.ID_SFX_WORKSHOP_MEGA_UPGRADE);
		// Playback speed is set after all the frame callbacks and the sound have been registered.
		_fxUpgrade.renderComponent.animView.fps = 36;
		shakeScreen(5);
	}

	void removeBackgroundShop()
	{
		((UIWorkshop)screen).removeBackShop();
	}

	void thunder()
	{
		EffectFlashColor.create(16777215, 30);
		JukeBox.playSound(SfxFactory.ID_SFX_THUNDER);
	}

	void afterUpgradeAwesomeness()
	{
		// Turns off the upgrade mode that startUpgradeAwesomeAnim turned on, and returns to the UI
		// music loop.
		JukeBox.fadeToMusic(SfxFactory.ID_MUSIC_UI_LOOP, 30);
		((UIWorkshop)screen).startUpgradeMode(false);
		screen.refresh();
	}

	void askForMoney()
	{
		// With VersionInfo.hasMTX set, the player gets a yes/no popup whose yes opens UIMXScreen.
		// Otherwise the money display blinks and shakes, and an error sound plays.
		if (VersionInfo.hasMTX)
		{
			UIPopUp.createYesNo("You don't have enough money, do you want more?", new Callback(new CallableAction(onMoreMoney), this, null), null);
		}
		else
		{
			EffectBlinking.addToActorWithSpecificMc(screen, _screenWorkshop.money, 10, 16711680);
			EffectShakeUI.addToActor(screen, _screenWorkshop.money, 15, 15);
			JukeBox.playSound(SfxFactory.ID_SFX_ERROR);
			SfxFactory.onClickSound();
		}
	}

	void onMoreMoney()
	{
		new UIMXScreen();
	}

	public virtual void selectNext()
	{
		if (isOnLast)
		{
			return;
		}
		// Reads the current contraption before the index changes, so the old and new ownership
		// states can be compared.
		MetaContraptionProgress metaContraptionProgress = getSelectedMetaContraption();
		indexContraption++;
		// Only when moving from an unowned contraption to an owned one are the stats panels placed
		// far out at once. refresh then sets their targets back to the table positions.
		if (!metaContraptionProgress.isOwned && getSelectedMetaContraption().isOwned)
		{
			setPanelsPosAwayFromCenterImmediate();
		}
		screen.refresh();
		JukeBox.playSound(SfxFactory.ID_SFX_UI_BTN_PRESS);
		moveCam();
	}

	public virtual void selectPrev()
	{
		if (isOnFirst)
		{
			return;
		}
		MetaContraptionProgress metaContraptionProgress = getSelectedMetaContraption();
		indexContraption--;
		if (!metaContraptionProgress.isOwned && getSelectedMetaContraption().isOwned)
		{
			setPanelsPosAwayFromCenterImmediate();
		}
		screen.refresh();
		JukeBox.playSound(SfxFactory.ID_SFX_UI_BTN_PRESS);
		moveCam();
	}

	public virtual void moveCam()
	{
		_screenWorkshop.workshopScene.zoomOn(indexContraption);
	}

	public virtual void moveCamInstant()
	{
		_screenWorkshop.workshopScene.zoomOnInstant(indexContraption);
	}

	void setPanelsPosAwayFromCenter()
	{
		if (getSelectedMetaContraption().isOwned)
		{
			// For an owned contraption, the stats panels are given pushed-out targets. For an
			// unowned one, the small panels are given targets at y = -100.
			setAwayFromCenter(viewPower.gotoEffect, (int)X_POWER[indexContraption], (int)Y_POWER[indexContraption]);
			setAwayFromCenter(viewPrecision.gotoEffect, (int)X_PRECISION[indexContraption], (int)Y_PRECISION[indexContraption]);
			setAwayFromCenter(viewSmash.gotoEffect, (int)X_SMASH[indexContraption], (int)Y_SMASH[indexContraption]);
		}
		else
		{
			viewPowerSmall.gotoEffect.@goto.x = 616;
			viewPowerSmall.gotoEffect.@goto.y = -100;
			viewSmashSmall.gotoEffect.@goto.x = 104;
			viewSmashSmall.gotoEffect.@goto.y = -100;
			viewPrecisionSmall.gotoEffect.@goto.x = 360;
			viewPrecisionSmall.gotoEffect.@goto.y = -100;
		}
	}

	void setPanelsPosAwayFromCenterImmediate()
	{
		// This does not check ownership. Its only callers, selectNext and selectPrev, call it just
		// after the selection has become an owned contraption.
		setAwayFromCenterImmediate(viewPower, (int)X_POWER[indexContraption], (int)Y_POWER[indexContraption]);
		setAwayFromCenterImmediate(viewPrecision, (int)X_PRECISION[indexContraption], (int)Y_PRECISION[indexContraption]);
		setAwayFromCenterImmediate(viewSmash, (int)X_SMASH[indexContraption], (int)Y_SMASH[indexContraption]);
	}

	/// <summary>
	/// Pushes a point four times further from the screen centre (360, 240) along the same line. For
	/// example, X_POWER[0] = 530 gives offsetX = -170 and x = 1040. Y_POWER[0] = 197 gives offsetY = 43
	/// and y = 68.
	/// </summary>
	void setAwayFromCenter(EffectGotoEaseOutUI gotoEffect, int x, int y)
	{
		int offsetX = 360 - x;
		int offsetY = 240 - y;
		gotoEffect.@goto.x = 360 - offsetX * 4;
		gotoEffect.@goto.y = 240 - offsetY * 4;
		// An ease of 0.1 is set on both axes.
		gotoEffect.ease.x = 0.1f;
		gotoEffect.ease.y = 0.1f;
	}

	void setAwayFromCenterImmediate(ViewContraptionStatsDetails view, int x, int y)
	{
		int offsetX = 360 - x;
		int offsetY = 240 - y;
		// Uses the same four-times-out math as setAwayFromCenter, but writes the visual position
		// directly, so the panel jumps instead of easing.
		view.visual.x = 360 - offsetX * 4;
		view.visual.y = 240 - offsetY * 4;
	}

	public virtual bool isOnFirst
	{
		get{ return indexContraption <= 0; }
	}

	public virtual bool isOnLast
	{
		// For example, if GetNum() returns 5, the last valid index is 4.
		get{ return indexContraption >= ModelContraptionEnum.GetNum() - 1; }
	}

	public virtual void flashPart(UnityScript.Lang.Array parts)
	{
		if (parts == null)
		{
			return;
		}
		// Each part gets two effects: a fade-out of length 90 and blinking of length 30.
		for (int i = 0; i < parts.length; i++)
		{
			MovieClip movieClip = parts[i] as MovieClip;
			EffectFadeOut.addToActorWithSpecificMc(actor, movieClip, 90, 16777215);
			EffectBlinking.addToActorWithSpecificMc(actor, movieClip, 30, 16777215);
		}
	}

	public override void refresh()
	{
		base.refresh();
		MetaContraptionProgress metaContraptionProgress = getSelectedMetaContraption();
		// Binds all six panels to the selected contraption's three stats. The small panels are
		// used when the contraption is not owned.
		viewPower.metaStats = metaContraptionProgress.metaStatsPower;
		viewSmash.metaStats = metaContraptionProgress.metaStatsSmash;
		viewPrecision.metaStats = metaContraptionProgress.metaStatsPrecision;
		viewPowerSmall.metaStats = metaContraptionProgress.metaStatsPower;
		viewSmashSmall.metaStats = metaContraptionProgress.metaStatsSmash;
		viewPrecisionSmall.metaStats = metaContraptionProgress.metaStatsPrecision;
		viewUpgradeBtn.cost = metaContraptionProgress.modelContraption.cost;
		// These are the default targets. The not-owned branch overrides each y with -100, which
		// moves the stats panels off the top of the screen.
		viewPower.gotoEffect.@goto.x = (int)X_POWER[indexContraption];
		viewPower.gotoEffect.@goto.y = (int)Y_POWER[indexContraption];
		viewSmash.gotoEffect.@goto.x = (int)X_SMASH[indexContraption];
		viewSmash.gotoEffect.@goto.y = (int)Y_SMASH[indexContraption];
		viewPrecision.gotoEffect.@goto.x = (int)X_PRECISION[indexContraption];
		viewPrecision.gotoEffect.@goto.y = (int)Y_PRECISION[indexContraption];
		// All four controls are hidden first. The branches then show either the use button or the
		// in-use label for an owned contraption, or the upgrade button and label for an unowned
		// one.
		upgradeLabel.visible = false;
		upgradeBtn.visible = false;
		useBtn.visible = false;
		inUseLabel.visible = false;
		if (metaContraptionProgress.isOwned)
		{
			// An owned contraption gets its normal colour, its animation plays, and the small
			// not-owned panels go off the top of the screen.
			Utils.SetColor(getCurrentContainerMc());
			viewPowerSmall.gotoEffect.@goto.x = 616;
			viewPowerSmall.gotoEffect.@goto.y = -100;
			viewSmashSmall.gotoEffect.@goto.x = 104;
			viewSmashSmall.gotoEffect.@goto.y = -100;
			viewPrecisionSmall.gotoEffect.@goto.x = 360;
			viewPrecisionSmall.gotoEffect.@goto.y = -100;
			getCurrentContraptionView().animView.isPlaying = true;
			if (!metaContraptionProgress.isSelected)
			{
				useBtn.visible = true;
			}
			else
			{
				inUseLabel.visible = true;
			}
		}
		else
		{
			// An unowned contraption is tinted with -255 on each channel and its animation is
			// paused.
			Utils.SetColor(getCurrentContainerMc(), -255, -255, -255);
			getCurrentContraptionView().animView.isPlaying = false;
			viewPower.gotoEffect.@goto.y = -100;
			viewSmash.gotoEffect.@goto.y = -100;
			viewPrecision.gotoEffect.@goto.y = -100;
			// CONT_5 uses its own layout for the small panels. Every other unowned contraption
			// shares the layout in the else branch.
			if (metaContraptionProgress.modelContraption.id == ModelContraptionEnum.CONT_5.id)
			{
				viewPowerSmall.gotoEffect.@goto.x = 540;
				viewPowerSmall.gotoEffect.@goto.y = 189;
				viewSmashSmall.gotoEffect.@goto.x = 180;
				viewSmashSmall.gotoEffect.@goto.y = 189;
				viewPrecisionSmall.gotoEffect.@goto.x = 160;
				viewPrecisionSmall.gotoEffect.@goto.y = 320;
			}
			else
			{
				viewPowerSmall.gotoEffect.@goto.x = 516;
				viewPowerSmall.gotoEffect.@goto.y = 189;
				viewSmashSmall.gotoEffect.@goto.x = 204;
				viewSmashSmall.gotoEffect.@goto.y = 189;
				viewPrecisionSmall.gotoEffect.@goto.x = 360;
				viewPrecisionSmall.gotoEffect.@goto.y = 189;
			}
			upgradeLabel.visible = true;
			upgradeBtn.visible = true;
		}
		// The arrows are hidden at each end, which keeps indexContraption inside the list together
		// with the guards in selectPrev and selectNext.
		prev.visible = !isOnFirst;
		next.visible = !isOnLast;
	}

	public virtual ContraptionRenderComponent getCurrentContraptionView()
	{
		return _workshopScene.getContraptionView(indexContraption);
	}

	public virtual DisplayObjectContainer getCurrentContainerMc()
	{
		return _workshopScene.getContraptionViewContainer(indexContraption);
	}

	public virtual MetaContraptionProgress getSelectedMetaContraption()
	{
		// If indexContraption is out of range, this lookup fails. That is why selection stays
		// between isOnFirst and isOnLast.
		return metaWorkshop.metaContraptions[indexContraption];
	}

	public virtual MovieClip prev
	{
		// prev and next are looked up under the panel child, not directly under visual. Each
		// property access runs getChildByName again.
		get{ return panel.getChildByName("prev") as MovieClip; }
	}

	public virtual MovieClip next
	{
		get{ return panel.getChildByName("next") as MovieClip; }
	}

	public virtual MovieClip upgradeBtn
	{
		get{ return visual.getChildByName("upgradeBtn") as MovieClip; }
	}

	public virtual DisplayObject upgradeLabel
	{
		get{ return visual.getChildByName("upgradeLabel"); }
	}

	public virtual MovieClip useBtn
	{
		get{ return visual.getChildByName("useBtn") as MovieClip; }
	}

	public virtual MovieClip precisionPanel
	{
		get{ return visual.getChildByName("precisionPanel") as MovieClip; }
	}

	public virtual MovieClip smashPanel
	{
		get{ return visual.getChildByName("smashPanel") as MovieClip; }
	}

	public virtual MovieClip powerPanel
	{
		get{ return visual.getChildByName("powerPanel") as MovieClip; }
	}

	public virtual MovieClip smashPanelNotOwned
	{
		get{ return visual.getChildByName("smashPanelNotOwned") as MovieClip; }
	}

	public virtual MovieClip precisionPanelNotOwned
	{
		get{ return visual.getChildByName("precisionPanelNotOwned") as MovieClip; }
	}

	public virtual MovieClip powerPanelNotOwned
	{
		get{ return visual.getChildByName("powerPanelNotOwned") as MovieClip; }
	}

	public virtual DisplayObject inUseLabel
	{
		get{ return visual.getChildByName("inUseLabel"); }
	}

	public virtual MovieClip panel
	{
		get{ return visual.getChildByName("panel") as MovieClip; }
	}

	/// <summary>
	/// Wraps a parameterless Action as an ICallable. It ignores any arguments and returns null.
	/// </summary>
	private class CallableAction : ICallable
	{
		private readonly System.Action _action;

		public CallableAction(System.Action action)
		{
			_action = action;
		}

		public object Call(object[] args)
		{
			_action();
			return null;
		}
	}

	private class CallableAction<T> : ICallable
	{
		private readonly System.Action<T> _action;

		public CallableAction(System.Action<T> action)
		{
			_action = action;
		}

		public object Call(object[] args)
		{
			// Passes only the first argument, cast to T. The callers build one-element argument
			// arrays to match.
			_action((T)args[0]);
			return null;
		}
	}
}
