/*
 * Draws the distance strip for a toss stage. World distances of the monster, the arrow and two
 * chests are mapped onto a bar 525 units wide, measured from the stage start. The bar frame shows
 * the current stage, and a boat marker is shown until the next area is reached. initWithStage must
 * run before refresh, which reads metaStage. setStage swaps stages only when the id changes and
 * flashes the bar with a fade effect.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewDistance : ViewBase
{
	/// <summary>
	/// Width of the bar in UI units. A whole stage maps onto 0 to 525.
	/// </summary>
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
			return visual.getChildByName("chest1Mc");
		}
	}

	public virtual DisplayObject chest2Mc
	{
		get
		{
			return visual.getChildByName("chest2Mc");
		}
	}

	public virtual DisplayObject monsterMc
	{
		get
		{
			return visual.getChildByName("monsterMc");
		}
	}

	public virtual DisplayObject arrowMc
	{
		get
		{
			return visual.getChildByName("arrowMc");
		}
	}

	public virtual DisplayObject boatMc
	{
		get
		{
			return visual.getChildByName("boatMc");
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
			return visual.getChildByName("scoreBackMc");
		}
	}

	public ViewDistance(UIBase pScreen, DisplayObject pVisual) : base(pScreen, pVisual)
	{
		totalDistanceInUI = 525;
		distanceBar.gotoAndStop(1);
		if (VersionInfo.isMobile)
		{
			distanceTxt.y = distanceTxt.y - 2F;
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
		// The bar frame is stage id + 1, so stage id 0 shows frame 1.
		distanceBar.gotoAndStop(1 + metaStage.modelStage.id);
	}

	public virtual void setStage(MetaTossStageProgress m)
	{
		// Passing the same stage again does nothing, so the fade plays only on a real stage
		// change.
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
		base.refresh();
		chest1DistanceInWorld = metaStage.metaChest1.modelChest.distance;
		chest2DistanceInWorld = metaStage.metaChest2.modelChest.distance;
		// A chest marker shows only if that chest is not yet taken and its distance lies within
		// the current stage.
		chest1Mc.visible = !metaStage.metaChest1.gotChest && isDistanceInStage(metaStage.metaChest1.modelChest.distance);
		chest2Mc.visible = !metaStage.metaChest2.gotChest && isDistanceInStage(metaStage.metaChest2.modelChest.distance);
		// The arrow distance is truncated to an int before the range test.
		arrowMc.visible = isDistanceInStage((int)arrowDistanceInWorld);
		monsterMc.x = worldToUI(monsterDistanceInWorld);
		arrowMc.x = worldToUI(arrowDistanceInWorld);
		chest1Mc.x = worldToUI(chest1DistanceInWorld);
		chest2Mc.x = worldToUI(chest2DistanceInWorld);
		// The monster distance is shown as the raw double, with no rounding.
		distanceTxt.text = monsterDistanceInWorld + string.Empty;
		int id = metaStage.modelStage.id;
		// The boat is hidden once the next stage is visited, or for stage 3 once the boss fight is
		// complete. Other stage ids leave its visibility unchanged.
		if (id == ModelStageEnum.STAGE_1.id)
		{
			boatMc.visible = !MetaGameProgress.instance.metaTossGame.metaStage2.hasVisited;
		}
		else if (id == ModelStageEnum.STAGE_2.id)
		{
			boatMc.visible = !MetaGameProgress.instance.metaTossGame.metaStage3.hasVisited;
		}
		else if (id == ModelStageEnum.STAGE_3.id)
		{
			boatMc.visible = !MetaGameProgress.instance.metaTossGame.hasCompleteBossFight;
		}
	}

	/// <summary>
	/// The range is inclusive at both ends: from the stage's own distance up to the next stage's
	/// distance.
	/// </summary>
	private bool isDistanceInStage(int distance)
	{
		bool inStage = !(distance > nextStageDistance);
		if (inStage)
		{
			inStage = distance >= metaStage.modelStage.distance;
		}
		return inStage;
	}

	/// <summary>
	/// Example: with a stage start of 1000, a width of 500 and a world distance of 1250, the result
	/// is 250 / 500 = 0.5, giving 262.5. Values past the end cap at 525. Values before the start
	/// are not clamped and give a negative x.
	/// </summary>
	private float worldToUI(double worldDistance)
	{
		int distanceInStage = (int)(worldDistance - metaStage.modelStage.distance);
		int stageWidth = metaStage.modelStage.getStageWidth();
		float prct = distanceInStage / (stageWidth + 0f);
		prct = Mathf.Min(1f, prct);
		return prct * totalDistanceInUI;
	}
}
