/*
 * Shows one minigame slot on the crossroad screen: its name, a level requirement while locked, and
 * up to three medals while unlocked. refresh draws medals that are earned and already seen at
 * their final frame. showNextMedal plays the reveal for one newly earned medal per call and clears
 * its "new" flag, so the next refresh draws it as seen.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewCrossRoadMinigame : ViewBase
{
	public MetaMinigameProgress metaMinigame;

	public virtual TextField lvlTxt
	{
		get
		{
			return visual.getChildByName("lvlTxt") as TextField;
		}
	}

	public virtual MovieClip medal3
	{
		get
		{
			return visual.getChildByName("medal3") as MovieClip;
		}
	}

	public virtual MovieClip medal2
	{
		get
		{
			return visual.getChildByName("medal2") as MovieClip;
		}
	}

	public virtual MovieClip medal1
	{
		get
		{
			return visual.getChildByName("medal1") as MovieClip;
		}
	}

	public virtual ButtonSelect minigameBtn
	{
		get
		{
			return visual.getChildByName("minigameBtn") as ButtonSelect;
		}
	}

	public virtual MovieClip minigameNameMc
	{
		get
		{
			return minigameBtn.getChildByName("minigameNameMc") as MovieClip;
		}
	}

	public virtual TextField minigameTxt
	{
		get
		{
			return minigameNameMc.getChildByName("minigameTxt") as TextField;
		}
	}

	public virtual bool hasNewMedalToShow => metaMinigame.hasNewMedalCrossRoad;

	public ViewCrossRoadMinigame(UIBase pScreen, DisplayObjectContainer pVisual) : base(pScreen, pVisual)
	{
		visualMc.stop();
		medal1.stop();
		medal2.stop();
		medal3.stop();
		if (VersionInfo.isMobile)
		{
			// Mobile text renders slightly lower, so it is lifted by 2.
			minigameTxt.y = minigameTxt.y - 2F;
		}
	}

	public override void refresh()
	{
		base.refresh();
		// Everything is hidden first, so a slot without metaMinigame shows no level text or
		// medals.
		lvlTxt.visible = false;
		medal1.visible = false;
		medal2.visible = false;
		medal3.visible = false;
		if (metaMinigame != null)
		{
			minigameTxt.text = metaMinigame.modelMinigame.name;
			lvlTxt.text = string.Empty;
			if (metaMinigame.isLocked)
			{
				lvlTxt.text = "LVL " + metaMinigame.modelMinigame.lvlUnlocked;
				lvlTxt.visible = true;
				// A locked slot puts its button in the selected state. An unlocked one is
				// deselected.
				minigameBtn.select();
			}
			else
			{
				medal1.visible = true;
				medal2.visible = true;
				medal3.visible = true;
				minigameBtn.deselect();
				// New medals are skipped here and stay on their stopped frame until showNextMedal
				// animates them.
				if (metaMinigame.hasMedal1 && !metaMinigame.isMedal1NewCrossRoad)
				{
					medal1.gotoAndStop(medal1.totalFrames);
				}
				if (metaMinigame.hasMedal2 && !metaMinigame.isMedal2NewCrossRoad)
				{
					medal2.gotoAndStop(medal2.totalFrames);
				}
				if (metaMinigame.hasMedal3 && !metaMinigame.isMedal3NewCrossRoad)
				{
					medal3.gotoAndStop(medal3.totalFrames);
				}
			}
		}
	}

	/// <summary>
	/// Reveals at most one medal per call, checking medal 3, then 2, then 1. The reveal plays the
	/// clip and marks the stopOnEnter entry at totalFrames - 1, then plays a reward sound. Clearing
	/// the flag keeps later calls from replaying it. A call with no new medals does nothing.
	/// </summary>
	public virtual void showNextMedal()
	{
		if (metaMinigame.isMedal3NewCrossRoad)
		{
			medal3.play();
			medal3.metaMovieClip.stopOnEnter[medal3.totalFrames - 1] = true;
			JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL);
			metaMinigame.isMedal3NewCrossRoad = false;
		}
		else if (metaMinigame.isMedal2NewCrossRoad)
		{
			medal2.play();
			medal2.metaMovieClip.stopOnEnter[medal2.totalFrames - 1] = true;
			JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL);
			metaMinigame.isMedal2NewCrossRoad = false;
		}
		else if (metaMinigame.isMedal1NewCrossRoad)
		{
			medal1.play();
			medal1.metaMovieClip.stopOnEnter[medal1.totalFrames - 1] = true;
			JukeBox.playSound(SfxFactory.ID_SFX_UI_REWARD_SMALL);
			metaMinigame.isMedal1NewCrossRoad = false;
		}
	}
}
