/*
 * Plays a full-screen transition in the upper UI container around a screen change. At frame 62 it
 * pauses, destroys the UI it was given and resumes after a wait of 10. At frame 67 it pauses
 * again, runs its callback and resumes after another wait, and when the animation ends it destroys
 * itself. transitionTo wraps a screen type in a callback that builds it with Activator. The static
 * unload methods release named prefab bundles.
 */
using System;

[Serializable]
public class UITransition : UIBase{

	public Callback callback;
	public UIBase uiToDestroy;

	public UITransition () : base(AnimationFactory.ID_UI_TRANSITION) {
		
		renderComponent.animView.addChildOnNewParent( DefaultMainGame.UI_CONTAINER_ABOVE );
		renderComponent.animView.addCallbackOnFrame( new Callback(onIdle, this, null), 62 );
		// The callback is called here without a null check, so callback must be set before frame
		// 67; transitionToCallback does that.
		renderComponent.animView.addCallbackOnFrame( new Callback(onIdle2, this, null), 62 + 5 );
		renderComponent.animView.addEndCallback( new Callback(destroy, this, null) );
		renderComponent.animView.fps = 30;
		
		
		renderComponent.animView.registerSound(10, SfxFactory.ID_SFX_UI_TRANSITION_OPEN );
		renderComponent.animView.registerSound(28, SfxFactory.ID_SFX_BOOM_DEEP );
		renderComponent.animView.registerSound(80, SfxFactory.ID_SFX_TRANSITION_WOOSH_04 );
		
		// On iPad the animation is scaled to 1.2 and its visual offset is set to (-72, -48).
		if (ResolutionManager.isIPad()) {
			renderComponent.animView.scaleX = 1.2f;
			renderComponent.animView.scaleY = 1.2f;
			renderComponent.xVisualOffset = -72f;
			renderComponent.yVisualOffset = -48f;
		}
	}
	
	private void onIdle () {
		renderComponent.animView.stop();
		renderComponent.animView.timeBased = false; 
		// The old UI is destroyed at frame 62, before the callback at frame 67 creates the next
		// screen, so the two are not alive together.
		if (uiToDestroy != null) uiToDestroy.destroy();
		CallbackWaitEffect.addWaitCallFctToActor(this, play, 10);
	}
	
	private void onIdle2 () {
		renderComponent.animView.stop();
		callback.call();
		CallbackWaitEffect.addWaitCallFctToActor(this, play, 10);
	}
	
	private void play () {
		renderComponent.animView.play();
	}
	
	public static void createClass (Type pClass) {
		// Activator.CreateInstance(Type) needs a public parameterless constructor on the screen
		// type.
		Activator.CreateInstance(pClass);
	}
	
	public static UITransition transitionTo ( UIBase uiToDestroy, Type screen ) {
		// The callback targets createClass with the screen type as its argument, so
		// transitionTo(ui, typeof(UICrossroad)) constructs a new UICrossroad at frame 67.
		return transitionToCallback( uiToDestroy, new Callback(createClass, typeof(UITransition), new Type[] { screen }) );
	}
	
	public static UITransition transitionToCallback ( UIBase uiToDestroy, Callback callback ) {
		var trans = new UITransition();
		trans.callback = callback;
		trans.uiToDestroy = uiToDestroy;
		// Clicks on the outgoing UI are disabled at once, so it cannot be used during the frames
		// before it is destroyed.
		if (uiToDestroy != null) uiToDestroy.enableAllClicks(false);
		return trans;
	}
	
	
	public static void unloadGameAssets () {
		PrefabManager.getInstance().Unload(new string[] {"MS_Contraptions_1", "MS_Contraptions_2", "MS_Contraptions_3", "MS_Contraptions_4", "MS_Contraptions_5" ,"MS_Enemies", "MS_IngameAllVisuals", "MS_Interfaces_BigMedalAnim","MS_Interfaces_Ingame","MS_Interfaces_LevelUpAnim", "MS_Interfaces_Minigames", "MS_Interfaces_CrossRoad", "MS_LastBoss", "MS_Levels_2", "MS_Levels_3", "MS_Minigame2","MS_Minigame3", "MS_Minigame4"});
	}
	
	public static void unloadRetryToss () {
		// Retrying the toss game and retrying a minigame unload the same four bundles.
		PrefabManager.getInstance().Unload(new string[] {"MS_Interfaces_LevelUpAnim", "MS_LastBoss","MS_Levels_2","MS_Levels_3"});
	}
	public static void unloadRetryMinigame () {
		PrefabManager.getInstance().Unload(new string[] {"MS_Interfaces_LevelUpAnim", "MS_LastBoss","MS_Levels_2","MS_Levels_3"});
	}

}
