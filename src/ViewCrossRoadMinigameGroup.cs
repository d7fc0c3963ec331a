/*
 * Groups five crossroad minigame slots. refresh hands each slot its progress object from the group
 * progress. Then it starts a chain of delayed medal reveals on the screen, one every wait of 15,
 * until the group reports no new medals. _callbackWait keeps at most one pending reveal, so
 * repeated refresh calls don't stack waits.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewCrossRoadMinigameGroup : ViewBase
{
	public ViewCrossRoadMinigame minigame1View;

	public ViewCrossRoadMinigame minigame2View;

	public ViewCrossRoadMinigame minigame3View;

	public ViewCrossRoadMinigame minigame4View;

	public ViewCrossRoadMinigame minigame5View;

	public MetaMinigameGroupProgress metaMinigameGroupProgress;

	private CallbackWaitEffect _callbackWait;

	public virtual MovieClip minigame5
	{
		get
		{
			return visual.getChildByName("minigame5") as MovieClip;
		}
	}

	public virtual MovieClip minigame4
	{
		get
		{
			return visual.getChildByName("minigame4") as MovieClip;
		}
	}

	public virtual MovieClip minigame3
	{
		get
		{
			return visual.getChildByName("minigame3") as MovieClip;
		}
	}

	public virtual MovieClip minigame2
	{
		get
		{
			return visual.getChildByName("minigame2") as MovieClip;
		}
	}

	public virtual MovieClip minigame1
	{
		get
		{
			return visual.getChildByName("minigame1") as MovieClip;
		}
	}

	public ViewCrossRoadMinigameGroup(UIBase pScreen, DisplayObjectContainer pVisual) : base(pScreen, pVisual)
	{
		minigame1View = new ViewCrossRoadMinigame(pScreen, minigame1);
		minigame2View = new ViewCrossRoadMinigame(pScreen, minigame2);
		minigame3View = new ViewCrossRoadMinigame(pScreen, minigame3);
		minigame4View = new ViewCrossRoadMinigame(pScreen, minigame4);
		minigame5View = new ViewCrossRoadMinigame(pScreen, minigame5);
	}

	/// <summary>
	/// Only the progress objects are assigned here; each slot's own refresh is not called.
	/// </summary>
	public override void refresh()
	{
		base.refresh();
		minigame1View.metaMinigame = metaMinigameGroupProgress.minigame1Progress;
		minigame2View.metaMinigame = metaMinigameGroupProgress.minigame2Progress;
		minigame3View.metaMinigame = metaMinigameGroupProgress.minigame3Progress;
		minigame4View.metaMinigame = metaMinigameGroupProgress.minigame4Progress;
		minigame5View.metaMinigame = metaMinigameGroupProgress.minigame5Progress;
		checkNextMedal();
	}

	private void checkNextMedal()
	{
		// No new wait is scheduled while one is pending or when no medal is new.
		if (_callbackWait == null && metaMinigameGroupProgress.hasNewMedal)
		{
			_callbackWait = CallbackWaitEffect.addWaitCallbackToActor(screen, new Callback(new CallableAction(onNextMedal), this, null), 15);
		}
	}

	/// <summary>
	/// The handle is cleared before re-checking, so checkNextMedal can schedule the next reveal.
	/// The chain stops once hasNewMedal is false.
	/// </summary>
	private void onNextMedal()
	{
		_callbackWait = null;
		showNextMedal();
		checkNextMedal();
	}

	/// <summary>
	/// Picks the first slot, in order 1 to 5, that has a pending medal, and reveals one medal from
	/// it.
	/// </summary>
	private void showNextMedal()
	{
		if (metaMinigameGroupProgress.minigame1Progress.hasNewMedalCrossRoad)
		{
			minigame1View.showNextMedal();
		}
		else if (metaMinigameGroupProgress.minigame2Progress.hasNewMedalCrossRoad)
		{
			minigame2View.showNextMedal();
		}
		else if (metaMinigameGroupProgress.minigame3Progress.hasNewMedalCrossRoad)
		{
			minigame3View.showNextMedal();
		}
		else if (metaMinigameGroupProgress.minigame4Progress.hasNewMedalCrossRoad)
		{
			minigame4View.showNextMedal();
		}
		else if (metaMinigameGroupProgress.minigame5Progress.hasNewMedalCrossRoad)
		{
			minigame5View.showNextMedal();
		}
	}
}
