using System;
using UnityEngine;

[Serializable]
public class ViewDistance : ViewBase
{
	public int totalDistanceInUI;

	public double arrowDistanceInWorld;

	public double monsterDistanceInWorld;

	private double chest1DistanceInWorld;

	private double chest2DistanceInWorld;

	private double nextStageDistance;

	private MetaTossStageProgress metaStage;

	public virtual DisplayObject chest1Mc
	{
		get
		{
			return visual.getChildByName("chest1Mc") as DisplayObject;
		}
	}

	public virtual DisplayObject chest2Mc
	{
		get
		{
			return visual.getChildByName("chest2Mc") as DisplayObject;
		}
	}

	public virtual DisplayObject monsterMc
	{
		get
		{
			return visual.getChildByName("monsterMc") as DisplayObject;
		}
	}

	public virtual DisplayObject arrowMc
	{
		get
		{
			return visual.getChildByName("arrowMc") as DisplayObject;
		}
	}

	public virtual DisplayObject boatMc
	{
		get
		{
			return visual.getChildByName("boatMc") as DisplayObject;
		}
	}

	public virtual MovieClip distanceBar
	{
		get
		{
			return visual.getChildByName("distanceBar") as MovieClip;
		}
	}

	public virtual TextField distanceTxt
	{
		get
		{
			return visual.getChildByName("distanceTxt") as TextField;
		}
	}

	public virtual DisplayObject scoreBackMc
	{
		get
		{
			return visual.getChildByName("scoreBackMc") as DisplayObject;
		}
	}

	public ViewDistance(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		totalDistanceInUI = 525;
		distanceBar.gotoAndStop(1);
		if (VersionInfo.isMobile)
		{
			((DisplayObject)distanceTxt).y = ((DisplayObject)distanceTxt).y - 2F;
		}
	}

	public override void update()
	{
		base.update();
	}

	public virtual void initWithStage(MetaTossStageProgress m)
	{
		metaStage = m;
		nextStageDistance = metaStage.modelStage.getDistanceOfNext();
		// Bar frames are 1-based while stage ids start at 0, so stage id 2 shows frame 3.
		distanceBar.gotoAndStop(1 + metaStage.modelStage.id);
	}

	public virtual void setStage(MetaTossStageProgress m)
	{
		// Stage changes swap the bar frame and play a white fade; passing the same stage does
		// nothing.
		if (m.modelStage.id != metaStage.modelStage.id)
		{
			metaStage = m;
			nextStageDistance = metaStage.modelStage.getDistanceOfNext();
			distanceBar.gotoAndStop(1 + metaStage.modelStage.id);
			EffectFadeOut.addToActorWithSpecificMc(screen, distanceBar, 30, 16777215u);
		}
	}

	public override void refresh()
	{
		ViewDistance viewDistance = this;
		base.refresh();
		viewDistance.chest1DistanceInWorld = viewDistance.metaStage.metaChest1.modelChest.distance;
		viewDistance.chest2DistanceInWorld = viewDistance.metaStage.metaChest2.modelChest.distance;
		viewDistance.chest1Mc.visible = !viewDistance.metaStage.metaChest1.gotChest && viewDistance.isDistanceInStage(viewDistance.metaStage.metaChest1.modelChest.distance);
		viewDistance.chest2Mc.visible = !viewDistance.metaStage.metaChest2.gotChest && viewDistance.isDistanceInStage(viewDistance.metaStage.metaChest2.modelChest.distance);
		// The arrow distance is truncated to int before the range check.
		viewDistance.arrowMc.visible = viewDistance.isDistanceInStage((int)viewDistance.arrowDistanceInWorld);
		viewDistance.monsterMc.x = viewDistance.worldToUI(viewDistance.monsterDistanceInWorld);
		viewDistance.arrowMc.x = viewDistance.worldToUI(viewDistance.arrowDistanceInWorld);
		viewDistance.chest1Mc.x = viewDistance.worldToUI(viewDistance.chest1DistanceInWorld);
		viewDistance.chest2Mc.x = viewDistance.worldToUI(viewDistance.chest2DistanceInWorld);
		viewDistance.distanceTxt.text = viewDistance.monsterDistanceInWorld + string.Empty;
		// The boat marker stays visible until the next stage, or for stage 3 the boss fight, has
		// been reached.
		int id = viewDistance.metaStage.modelStage.id;
		if (id == ModelStageEnum.STAGE_1.id)
		{
			viewDistance.boatMc.visible = !MetaGameProgress.instance.metaTossGame.metaStage2.hasVisited;
		}
		else if (id == ModelStageEnum.STAGE_2.id)
		{
			viewDistance.boatMc.visible = !MetaGameProgress.instance.metaTossGame.metaStage3.hasVisited;
		}
		else if (id == ModelStageEnum.STAGE_3.id)
		{
			viewDistance.boatMc.visible = !MetaGameProgress.instance.metaTossGame.hasCompleteBossFight;
		}
	}

	/// <summary>
	/// True for distances from the stage start up to and including the next stage's distance.
	/// </summary>
	private bool isDistanceInStage(int distance)
	{
		bool flag = !(distance > nextStageDistance);
		if (flag)
		{
			flag = distance >= metaStage.modelStage.distance;
		}
		return flag;
	}

	/// <summary>
	/// Maps a world distance to a track x from 0 to 525, capped at the end. For example, with a
	/// stage start of 1000 and a width of 2000, 1500 gives 0.25 × 525 = 131.25. Distances before
	/// the start give negative x.
	/// </summary>
	private float worldToUI(double worldDistance)
	{
		int num = (int)(worldDistance - metaStage.modelStage.distance);
		int stageWidth = metaStage.modelStage.getStageWidth();
		float num2 = num / (stageWidth + 0f);
		num2 = Mathf.Min(1f, num2);
		return num2 * totalDistanceInUI;
	}
}
