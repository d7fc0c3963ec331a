/*
 * Draws one level's progress spots and plays the spot fill, and the unlock animation that may
 * follow it, one frame per update. setLvl must run first: it stores the level, sets the middle
 * spots empty or full and picks the unlock marker frame. A caller then sets playNextSpotAnim and
 * polls hasFinishedAnim. Levels above 25 hide the view and count as finished.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewLvlSpotMod3 : ViewBase
{
	private bool _playUnlockAnim;
	public bool playNextSpotAnim;
	private int _lvl;
	private int _lvlMod3;
	
	public ViewLvlSpotMod3(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		_playUnlockAnim = false;
		playNextSpotAnim = false;
		visualMc.gotoAndStop(1);
		this.unlockedMc.gotoAndStop(1);
		this.lvlSpot0.gotoAndStop(1);
		this.lvlSpot1.gotoAndStop(1);
		this.lvlSpot2.gotoAndStop(1);
		this.lvlSpot3.gotoAndStop(1);
		this.lvlSpot4.gotoAndStop(1);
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
		// Position within the group of three that ends on a skill unlock level (7, 13, 19), with 0
		// mapped to 3; level 7 gives 3, level 8 gives 1.
		this._lvlMod3 = (lvl - 1) % 3;
		if ( this._lvl > 25 )
		{
			this.visual.visible = false;
			return;
		}
		// A remainder of 0 becomes 3 so the value runs 1 to 3: level 10 gives 3, filling spot1 and
		// spot2 and making spot3 the next spot, while level 9 gives 2 and fills only spot1.
		if ( this._lvlMod3 == 0 )
		{
			this._lvlMod3 = 3;
		}
		this.lvlSpot0.visible = false;
		this.lvlSpot4.visible = false;
		this.lvlSpot4.gotoAndStop(1);
		this.lvlSpot0.gotoAndStop(1);
		this.lvlSpot1.gotoAndStop(this._lvlMod3 < 2 ? 1 : this.lvlSpot1.totalFrames);
		this.lvlSpot2.gotoAndStop(this._lvlMod3 < 3 ? 1 : this.lvlSpot2.totalFrames);
		this.lvlSpot3.gotoAndStop(1);
		if ( ModelSkillEnum.hasSkillUnlockedAtLvl(lvl) )
		{
			this.unlockedMc.gotoAndStop(2);
			return;
		}
		this.unlockedMc.gotoAndStop(1);
	}
	
	public override void update()
	{
		base.update();
		if ( this._lvl > 25 )
		{
			return;
		}
		if ( this._playUnlockAnim )
		{
			this.visualMc.nextFrame();
		}
		if ( this.playNextSpotAnim )
		{
			MovieClip spot = this.getNextSpot();
			spot.nextFrame();
			// Frame 2 is the first frame reached after advancing from frame 1, so the sound plays
			// once as the fill starts.
			if ( spot.currentFrame == 2 )
			{
				JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL);
			}
			// At the spot's last frame the fill stops; only the third spot, value 3, chains into
			// the unlock animation on the root clip.
			if ( spot.currentFrame >= spot.totalFrames )
			{
				this.playNextSpotAnim = false;
				if ( this._lvlMod3 == 3 )
				{
					this._playUnlockAnim = true;
					JukeBox.playSound(SfxFactory.ID_SFX_UI_OPEN_CHEST_BIG);
				}
			}
			return;
		}
	}
	
	private MovieClip getNextSpot()
	{
		// Maps the 1 to 3 value to the spot being filled; any other value falls back to lvlSpot3.
		switch ( this._lvlMod3 )
		{
		case 1:
		{
			return this.lvlSpot1;
		}
		case 2:
		{
			return this.lvlSpot2;
		}
		default:
		{
			return this.lvlSpot3;
		}
		}
	}
	
	public virtual bool hasFinishedAnim()
	{
		if ( this._lvl > 25 )
		{
			return true;
		}
		// While the unlock animation runs, the view counts as finished only once the root clip
		// reaches its last frame.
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
