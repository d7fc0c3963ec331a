/*
 * Shows where a level sits in a group of five as a row of five spot clips, and animates the
 * current spot filling in. setLvl sets the position that getNextSpot, update and hasFinishedAnim
 * all read, so it must run before playNextSpotAnim is set. While playNextSpotAnim is set, each
 * update advances the current spot one frame. When the fifth spot finishes, the whole visual's
 * unlock animation advances each tick.
 */
using System;
using UnityEngine;
using Boo.Lang;

/// <summary>
/// Level marker grouped in fives; completing the fifth spot plays the unlock animation.
/// </summary>
[Serializable]
public class ViewLvlSpotMod5 : ViewBase
{
	private bool _playUnlockAnim;
	public bool playNextSpotAnim;
	private int _lvl;
	/// <summary>
	/// Holds 1 to 5 after setLvl; before that it is 0, and getNextSpot falls back to lvlSpot4.
	/// </summary>
	private int _lvlMod5;
	
	public ViewLvlSpotMod5(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		this._playUnlockAnim = false;
		this.playNextSpotAnim = false;
		this.visualMc.gotoAndStop(1);
		this.unlockedMc.gotoAndStop(1);
	}
	
	public virtual MovieClip unlockedMc
	{
		get
		{
			return this.visual.getChildByName("unlockedMc") as MovieClip;
		}
	}
	
	public virtual MovieClip lvlSpot0
	{
		get
		{
			return this.visual.getChildByName("lvlSpot0") as MovieClip;
		}
	}
	
	public virtual MovieClip lvlSpot1
	{
		get
		{
			return this.visual.getChildByName("lvlSpot1") as MovieClip;
		}
	}
	
	public virtual MovieClip lvlSpot2
	{
		get
		{
			return this.visual.getChildByName("lvlSpot2") as MovieClip;
		}
	}
	
	public virtual MovieClip lvlSpot3
	{
		get
		{
			return this.visual.getChildByName("lvlSpot3") as MovieClip;
		}
	}
	
	public virtual MovieClip lvlSpot4
	{
		get
		{
			return this.visual.getChildByName("lvlSpot4") as MovieClip;
		}
	}
	
	public virtual void setLvl( int lvl )
	{
		this._lvl = lvl;
		// Position within the group of five, with 0 mapped to 5; level 12 gives 2, level 15 gives
		// 5.
		this._lvlMod5 = lvl % 5;
		if ( this._lvlMod5 == 0 )
		{
			this._lvlMod5 = 5;
		}
		// Spots before the current position are filled at their last frame; at position 3, spots 0
		// and 1 are filled and spots 2 to 4 stay on frame 1.
		this.lvlSpot0.gotoAndStop(this._lvlMod5 < 2 ? 1 : this.lvlSpot0.totalFrames);
		this.lvlSpot1.gotoAndStop(this._lvlMod5 < 3 ? 1 : this.lvlSpot1.totalFrames);
		this.lvlSpot2.gotoAndStop(this._lvlMod5 < 4 ? 1 : this.lvlSpot2.totalFrames);
		this.lvlSpot3.gotoAndStop(this._lvlMod5 < 5 ? 1 : this.lvlSpot3.totalFrames);
		this.lvlSpot4.gotoAndStop(1);
		// Levels 10, 20, 30, 40 and 50 show the unlocked frame; other levels leave unlockedMc as
		// it was.
		switch ( lvl )
		{
		case 10:
		case 20:
		case 30:
		case 40:
		case 50:
		{
			this.unlockedMc.gotoAndStop(2);
			break;
		}
		default:
		{
			return;
		}
		}
	}
	
	public override void update()
	{
		base.update();
		if ( this._playUnlockAnim )
		{
			// hasFinishedAnim reports done once this reaches the visual's last frame.
			this.visualMc.nextFrame();
		}
		if ( this.playNextSpotAnim )
		{
			MovieClip nextSpot = this.getNextSpot();
			nextSpot.nextFrame();
			if ( nextSpot.currentFrame >= nextSpot.totalFrames )
			{
				// Clearing the flag stops later updates from advancing the spot.
				this.playNextSpotAnim = false;
				if ( this._lvlMod5 == 5 )
				{
					this._playUnlockAnim = true;
					// The chest sound plays once, when the fifth spot's animation reaches its end.
					JukeBox.playSound(SfxFactory.ID_SFX_UI_OPEN_CHEST_BIG);
				}
			}
			return;
		}
	}
	
	private MovieClip getNextSpot()
	{
		// Position n plays spot n-1, so position 5 plays lvlSpot4, which setLvl always resets to
		// frame 1.
		switch ( this._lvlMod5 )
		{
		case 1:
		{
			return this.lvlSpot0;
		}
		case 2:
		{
			return this.lvlSpot1;
		}
		case 3:
		{
			return this.lvlSpot2;
		}
		case 4:
		{
			return this.lvlSpot3;
		}
		default:
		{
			return this.lvlSpot4;
		}
		}
	}
	
	public virtual bool hasFinishedAnim()
	{
		// Once the unlock animation starts, only its frame decides completion.
		if ( this._playUnlockAnim )
		{
			return this.visualMc.currentFrame >= this.visualMc.totalFrames;
		}
		if ( this.playNextSpotAnim )
		{
			return false;
		}
		return true;
	}
}
