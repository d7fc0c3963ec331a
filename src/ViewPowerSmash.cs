/*
 * One power smash icon: setOn starts its clip at frame 22 with a half-volume sound and advances it
 * on each update, setOff parks it on frame 2, and hide makes it invisible and marks it hidden. The
 * animReady overlay plays only while isReadyToSmash is true.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ViewPowerSmash : ViewBase
{
	private bool isOn;
	public bool isHidden;
	public bool isReadyToSmash;
	
	public ViewPowerSmash(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		this.visualMc.gotoAndStop(2);
		this.isHidden = false;
		this.isReadyToSmash = false;
		this.animReady.stop();
		this.animReady.visible = false;
	}
	
	public virtual MovieClip animReady
	{
		get
		{
			return this.visual.getChildByName("animReady") as MovieClip;
		}
	}
	
	public virtual void setOn()
	{
		this.isOn = true;
		this.visualMc.gotoAndPlay(22);
		JukeboxSfxComponent sfx = JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL);
		sfx.sfxView.volume = 0.5f;
	}
	
	public virtual void setOff()
	{
		this.isOn = false;
		this.visualMc.gotoAndStop(2);
	}
	
	public virtual void hide()
	{
		this.visual.visible = false;
		this.isHidden = true;
	}
	
	public override void refresh()
	{
		base.refresh();
	}
	
	public override void update()
	{
		base.update();
		if ( this.isOn )
		{
			this.visualMc.nextFrame();
		}
		// The overlay follows isReadyToSmash on every update, so it stops as soon as the flag is
		// cleared.
		if ( this.isReadyToSmash )
		{
			this.animReady.play();
			this.animReady.visible = true;
		}
		else
		{
			this.animReady.stop();
			this.animReady.visible = false;
		}
	}
}
