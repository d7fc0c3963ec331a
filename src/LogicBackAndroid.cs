/*
 * Turns an Escape key press into a back action on the topmost UI in UIBase.manager's list. Each
 * update runs the base lazy start and then polls the key. checkUIForBackAction picks a button by
 * the UI's type and calls that button's click callback, or quits the application from the title
 * screen. A UI of an unhandled type is passed over, and the next one down is tried.
 */
using System;
using UnityEngine;

[Serializable]
public class LogicBackAndroid : ActorComponent
{
	
	public LogicBackAndroid()
	{
	}
	
	public override void update()
	{
		base.update();
		if (VersionInfo.isNotOnDevice())
		{
			if (Input.GetKeyDown(KeyCode.Escape))
				checkUIForBackAction();
		}
		else
		{
			if (Input.GetKeyDown(KeyCode.Escape))
				checkUIForBackAction();
		}
	}
	
	/// <summary>
	/// Checks UIs from the top of the stack down. A UI with clicks disabled or a running transition
	/// cancels the back action; the first recognised screen gets its back button pressed and the
	/// search stops.
	/// </summary>
	void checkUIForBackAction()
	{
		MetaCallbackOnClickUI callback = null;
		for (int i = UIBase.manager.actorList.length - 1; i >= 0; i--)
		{
			var ui = UIBase.manager.actorList[i] as UIBase;
			if (ui == null)
				continue;
			// Return rather than continue: a UI that blocks clicks also stops every UI beneath it
			// from handling back.
			if (!ui.hasAllClicksEnabled)
				return;
			// A transition UI above the first matching screen cancels the whole back press.
			UITransition transition = ui as UITransition;
			if (transition != null)
				return;
			UITransitionShort transitionShort = ui as UITransitionShort;
			if (transitionShort != null)
				return;
			// Each type test ends in break, so at most one callback fires per key press; the order
			// of the tests decides which branch a UI matching several types takes.
			UIMXScreen screen = ui as UIMXScreen;
			if (screen != null)
			{
				callback = ui.getCallbackFromVisual(screen.closeBtn);
				callback.callback.call();
				break;
			}
			UIPopUp popup = ui as UIPopUp;
			if (popup != null)
			{
				// Two-button popups press yes or no by isYesWhenBackAndroid; single-button ones
				// press ok.
				if (popup.noBtn.visible)
					if (popup.isYesWhenBackAndroid)
						callback = popup.getCallbackFromVisual(popup.yesBtn);
					else
						callback = popup.getCallbackFromVisual(popup.noBtn);
				else
					callback = popup.getCallbackFromVisual(popup.okBtn);
				callback.callback.call();
				break;
			}
			UITitle title = ui as UITitle;
			if (title != null)
			{
				// On the title screen back quits the application rather than pressing a button.
				Application.Quit();
				break;
			}
			UICrossroad crossroad = ui as UICrossroad;
			if (crossroad != null)
			{
				// Crossroad, workshop and lair screens all answer back with their options'
				// mainBtn.
				callback = ui.getCallbackFromVisual(crossroad.options.mainBtn);
				callback.callback.call();
				break;
			}
			UIWorkshop workshop = ui as UIWorkshop;
			if (workshop != null)
			{
				callback = ui.getCallbackFromVisual(workshop.options.mainBtn);
				callback.callback.call();
				break;
			}
			UILair lair = ui as UILair;
			if (lair != null)
			{
				callback = ui.getCallbackFromVisual(lair.options.mainBtn);
				callback.callback.call();
				break;
			}
			UIPause pause = ui as UIPause;
			if (pause != null)
			{
				// With the game scene disabled back goes home, otherwise it triggers the pause
				// button.
				if (MainGame.instance.gameSceneManager.gameScene.enabled == false)
					callback = pause.getCallbackFromVisual(pause.homeBtn);
				else
					callback = pause.getCallbackFromVisual(pause.pauseBtn);
				callback.callback.call();
				break;
			}
			UIEndGame endGame = ui as UIEndGame;
			if (endGame != null)
			{
				// The end-game screen and both end-minigame screens send back to their crossroad
				// button.
				callback = ui.getCallbackFromVisual(endGame.crossRoadBtn);
				callback.callback.call();
				break;
			}
			UIEndMinigame endMini = ui as UIEndMinigame;
			if (endMini != null)
			{
				callback = endMini.getCallbackFromVisual(endMini.crossroadBtn);
				callback.callback.call();
				break;
			}
			UIEndMinigame2 endMini2 = ui as UIEndMinigame2;
			if (endMini2 != null)
			{
				callback = endMini2.getCallbackFromVisual(endMini2.crossroadBtn);
				callback.callback.call();
				break;
			}
		}
	}
	
	/// <summary>
	/// Attaches a new instance, which starts through the base class on its first update.
	/// </summary>
	public static LogicBackAndroid addToActor(Actor actor)
	{
		var component = new LogicBackAndroid();
		actor.addComponent(component);
		return component;
	}
	
}
