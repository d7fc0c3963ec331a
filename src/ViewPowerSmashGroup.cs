/*
 * Manages a row of eight power smash icons that track how many power shots are left out of a
 * maximum. The constructor wraps each child clip in a ViewPowerSmash and shifts it, and the
 * tutorial clip, by the left resolution offset. doIntro switches visible icons on in turn, and
 * refresh turns used icons off and hides those beyond the maximum. update flags the next icon as
 * ready when the hero's power shot is a close call. Callers set nbPowerSmashMax and
 * nbPowerShotLeft before refresh and update.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewPowerSmashGroup : ViewBase
{
	public int nbPowerSmashMax;
	public int nbPowerShotLeft;
	/// <summary>
	/// Icons are kept in the order of their child names, so index i wraps powerSmash i, and
	/// getNextPowerSmash relies on that order.
	/// </summary>
	private VectorFlash<ViewPowerSmash> allPowerSmashIcon;
	
	public ViewPowerSmashGroup(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{

		allPowerSmashIcon = new VectorFlash<ViewPowerSmash>();
		this.createPowerSmashIcon(this.powerSmash0);
		this.createPowerSmashIcon(this.powerSmash1);
		this.createPowerSmashIcon(this.powerSmash2);
		this.createPowerSmashIcon(this.powerSmash3);
		this.createPowerSmashIcon(this.powerSmash4);
		this.createPowerSmashIcon(this.powerSmash5);
		this.createPowerSmashIcon(this.powerSmash6);
		this.createPowerSmashIcon(this.powerSmash7);
		this.tutPowerSmash.visible = false;
		this.tutPowerSmash.x = this.tutPowerSmash.x + ResolutionManager.GetXOffsetLeft();
	}
	
	private ViewPowerSmash createPowerSmashIcon(MovieClip visual)
	{
		ViewPowerSmash icon = new ViewPowerSmash(screen,visual);
		allPowerSmashIcon.push(icon);
		visual.x = visual.x + ResolutionManager.GetXOffsetLeft();
		return icon;
	}
	
	public virtual MovieClip powerSmash0
	{
		get
		{	
			return this.visual.getChildByName("powerSmash0") as MovieClip;
		}
	}
	
	public virtual MovieClip powerSmash1
	{
		get
		{
			return this.visual.getChildByName("powerSmash1") as MovieClip;
		}
	}
	
	public virtual MovieClip powerSmash2
	{
		get
		{
			return this.visual.getChildByName("powerSmash2") as MovieClip;
		}
	}
	
	public virtual MovieClip powerSmash3
	{
		get
		{
			return this.visual.getChildByName("powerSmash3") as MovieClip;
		}
	}
	
	public virtual MovieClip powerSmash4
	{
		get
		{
			return this.visual.getChildByName("powerSmash4") as MovieClip;
		}
	}
	
	public virtual MovieClip powerSmash5
	{
		get
		{
			return this.visual.getChildByName("powerSmash5") as MovieClip;
		}
	}
	
	public virtual MovieClip powerSmash6
	{
		get
		{
			return this.visual.getChildByName("powerSmash6") as MovieClip;
		}
	}
	
	public virtual MovieClip powerSmash7
	{
		get
		{
			return this.visual.getChildByName("powerSmash7") as MovieClip;
		}
	}
	
	public virtual MovieClip tutPowerSmash
	{
		get
		{
			return this.visual.getChildByName("tutPowerSmash") as MovieClip;
		}
	}
	
	public virtual void doIntro()
	{
		for ( int i = 0; i < allPowerSmashIcon.length; i++ )
		{
			ViewPowerSmash icon = allPowerSmashIcon[i];
			if ( !icon.isHidden )
			{
				// Icon i is switched on after (i * 5) + 30 of the wait effect's units, so icon 0
				// starts at 30 and icon 3 at 45.
				CallbackWaitEffect.addWaitCallbackToActor(actor, new Callback(icon.setOn),(i * 5) + 30);
			}
		}
	}
	
	public override void refresh()
	{
		base.refresh();
		for ( int i = 0; i < allPowerSmashIcon.length; i++ )
		{
			ViewPowerSmash icon = allPowerSmashIcon[i];
			// The loop stops at the first hidden icon; this method hides icons only from index
			// nbPowerSmashMax upward, so the icons it skips are past the maximum.
			if ( icon.isHidden )
			{
				return;
			}
			if ( this.nbPowerSmashMax <= i )
			{
				icon.hide();
			}
			// Used shots turn icons off from the left: with a maximum of 5 and 3 left, icons 0 and
			// 1 go off and icons 5 to 7 are hidden.
			int nbUsed = this.nbPowerSmashMax - this.nbPowerShotLeft;
			if ( nbUsed > i )
			{
				icon.setOff();
			}
		}
	}
	
	public virtual void showTuto( bool show )
	{
		if ( show )
		{
			this.tutPowerSmash.visible = true;
			this.tutPowerSmash.play();
		}
		else
		{
			this.tutPowerSmash.visible = false;
			this.tutPowerSmash.stop();
		}
	}
	
	public override void update()
	{
		base.update();
		ViewPowerSmash icon = null;
		// All ready flags are cleared first, so at most one icon shows the ready overlay after
		// each update.
		for(int i = 0; i < this.allPowerSmashIcon.length; i++ )
		{
			icon = this.allPowerSmashIcon[i];
			icon.isReadyToSmash = false;
		}
		if ( this.nbPowerShotLeft > 0 )
		{
			HeroMonsterToss hero = TossGameScene.instanceToss.hero;
			if ( hero.powerShotComponent.enabled && hero.powerShotComponent.isCloseCall() )
			{
				icon = this.getNextPowerSmash();
				icon.isReadyToSmash = true;
			}
		}
	}
	
	public virtual ViewPowerSmash getNextPowerSmash()
	{
		// The next icon's index is the number of shots used; with a maximum of 5 and 3 left it is
		// icon 2, and any index outside 0 to 7 falls back to icon 0.
		int nextIndex = this.nbPowerSmashMax - this.nbPowerShotLeft;
		switch ( nextIndex )
		{
		case 0:
		{
			return this.allPowerSmashIcon[0];
		}
		case 1:
		{
			return this.allPowerSmashIcon[1];
		}
		case 2:
		{
			return this.allPowerSmashIcon[2];
		}
		case 3:
		{
			return this.allPowerSmashIcon[3];
		}
		case 4:
		{
			return this.allPowerSmashIcon[4];
		}
		case 5:
		{
			return this.allPowerSmashIcon[5];
		}
		case 6:
		{
			return this.allPowerSmashIcon[6];
		}
		case 7:
		{
			return this.allPowerSmashIcon[7];
		}
		default:
		{
			return this.allPowerSmashIcon[0];
		}
		}
	}
	
	public virtual void setVisible( bool b )
	{
		for(int i = 0; i < this.allPowerSmashIcon.length; i++ )
		{
			ViewPowerSmash icon = this.allPowerSmashIcon[i];
			// Icons marked hidden stay invisible whatever b is.
			if ( !icon.isHidden )
			{
				icon.visual.visible = b;
			}
		}
	}
}
