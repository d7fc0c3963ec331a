/*
 * Shows a message popup in the upper UI container, with either a single OK button or yes and no
 * buttons. The two factory methods build the popup and hide the buttons that layout does not use.
 * Each button closes the popup through closeWithCallbackOnEnd with its own callback, which may be
 * null, as UITitle passes for no. On every refresh the message is written to two text fields.
 */
using System;

[Serializable]
public class UIPopUp : UIOpenClose
{
	public Callback yesCallback;
	public Callback noCallback;
	public Callback okCallback;
	public string msg;
	public bool isYesWhenBackAndroid;
	
	public static UIPopUp createOkOnly ( string msg, Callback callback ) {
		UIPopUp popup = new UIPopUp( msg );
		// The constructor made all three buttons visible, so this layout hides yes and no and
		// keeps only okBtn.
		popup.noBtn.visible = false;
		popup.yesBtn.visible = false;
		popup.okCallback = callback;
		return popup;
	}
	
	public static UIPopUp createYesNo ( string msg, Callback yes, Callback no ) {
		UIPopUp popup = new UIPopUp( msg );
		// The yes/no layout hides only okBtn and keeps the two answer buttons.
		popup.okBtn.visible = false;
		popup.yesCallback = yes;
		popup.noCallback = no;
		return popup;
	}
	
	public UIPopUp (string pMsg) : base( AnimationFactory.ID_UI_POPUP, 30, 35 ) {
		
		// All three buttons start visible, and each factory method hides what its layout does not
		// use.
		okBtn.visible = true;
		yesBtn.visible = true;
		noBtn.visible = true;
		
		renderComponent.animView.addChildOnNewParent( DefaultMainGame.UI_CONTAINER_ABOVE );
		
		registerClick( okBtn, onOk );
		registerClick( yesBtn, onYes );
		registerClick( noBtn, onNo );
		
		msg = pMsg;
		
		renderComponent.animView.registerSound(7, SfxFactory.ID_SFX_BOOM_DEEP );
		renderComponent.animView.registerSound(20, SfxFactory.ID_SFX_SWORD_SWING1 );
		renderComponent.animView.registerSound(23, SfxFactory.ID_SFX_SWORD_SWING2 );
		renderComponent.animView.registerSound(25, SfxFactory.ID_SFX_SWORD_SWING2 );
		renderComponent.animView.registerSound(40, SfxFactory.ID_SFX_TRANSITION_WOOSH_03 );
		
		blockMouseInput();
		
		refresh();
	}
	
	
	private void onYes () {
		// The callback is handed to closeWithCallbackOnEnd instead of being called here, so it is
		// tied to the close.
		closeWithCallbackOnEnd( yesCallback );
		SfxFactory.onClickSound();
	}
	private void onNo () {
		closeWithCallbackOnEnd( noCallback );
		SfxFactory.onClickSound();
	}
	private void onOk () {
		closeWithCallbackOnEnd( okCallback );
		SfxFactory.onClickSound();
	}
	
	public override void refresh () {
		base.refresh();
		
		// Both fields get the same text. msg is assigned before the constructor's refresh, so the
		// first refresh already shows it.
		descTxt1.text = msg;
		
		descTxt2.text = msg;
		
	}
	
	#region BOILERPLATE--------------
	public virtual MovieClip okBtn {get{	return visual.getChildByName("okBtn") as MovieClip;}}
	public virtual MovieClip yesBtn {get{	return visual.getChildByName("yesBtn") as MovieClip;}}
	public virtual MovieClip noBtn {get{	return visual.getChildByName("noBtn") as MovieClip;}}
	public virtual MovieClip panel {get{	return visual.getChildByName("panel") as MovieClip;}}
	public virtual TextField descTxt1 {get{	return panel.getChildByName("descTxt1") as TextField;}}
	public virtual TextField descTxt2 {get{	return panel.getChildByName("descTxt2") as TextField;}}
	#endregion
	
}
