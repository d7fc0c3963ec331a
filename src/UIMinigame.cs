/*
 * Builds the in-game HUD from a life bar view, a score view and a multiplier label. After setup,
 * the life bar and score clip are shifted by the resolution offsets.
 */
using System;

[Serializable]
public class UIMinigame : UIBase
{

	public ViewLifeBar viewLifeBar;
	public ViewScore viewScore;
	
	public UIMinigame() : base( AnimationFactory.ID_UI_MINIGAME ) {
	
		viewLifeBar = new ViewLifeBar(this, lifeBar);
		viewScore = new ViewScore( this, scoreTxt );
		setMultiplicator( 1 );
		refresh();
		
		lifeBar.x += ResolutionManager.GetXOffsetRight();
		lifeBar.y += ResolutionManager.GetYOffsetUp();
		
		scoreMc.y += ResolutionManager.GetYOffsetUp();
		
	}
	
	
	public virtual void setMultiplicator ( int n ) {
		// For n = 3 the label reads "x3". It is visible only when n is above 1, so the
		// constructor's setMultiplicator(1) starts it hidden.
		multiTxt.text = "x"+n;
		multiTxt.visible = n > 1;
	}
	
	#region BOILERPLATE--------------
	public virtual MovieClip scoreMc { get { return visual.getChildByName("scoreMc") as MovieClip; } }
	public virtual TextField scoreTxt { get { return (scoreMc.getChildByName("scoreTxt") as TextField); } }
	public virtual MovieClip lifeBar { get { return visual.getChildByName("lifeBar") as MovieClip; } }
	public virtual TextField multiTxt { get { return (scoreMc.getChildByName("multiTxt") as TextField); } }
	#endregion
	
}
