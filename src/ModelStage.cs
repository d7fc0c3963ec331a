/*
 * Describes one stage by its ground and parallax ids, its start distance and two chests. Its width
 * is the gap to the next stage's distance, except for STAGE_3, whose width runs to a frontier that
 * the toss game computes from the last boss stage's distance.
 */
using System;

[Serializable]
public class ModelStage : ModelBase
{
	public int parallax1;
	public int parallax2;
	public int ground1;//this one repeat inside and is the one with mud
	public int distance;
	
	public ModelStageChest modelChest1;
	public ModelStageChest modelChest2;

	public ModelStage(int pId, int pGround1, int pParallax1, int pParallax2, int pDistance, ModelStageChest pModelChest1, ModelStageChest pModelChest2) : base (pId)
	{
		ground1 = pGround1;
		parallax1 = pParallax1;
		parallax2 = pParallax2;
		distance = pDistance;

		modelChest1 = pModelChest1;
		modelChest2 = pModelChest2;
	}

	virtual public int getDistanceOfNext()
	{
		return ModelStageEnum.getFromId(id + 1).distance;
	}

	virtual public bool isLastNoBossStage()
	{
		return id == ModelStageEnum.STAGE_3.id;
	}

	virtual public int getStageWidth()
	{
		// A stage at 1000 whose next stage starts at 2500 gets a width of 1500.
		if ( !isLastNoBossStage() ) return getDistanceOfNext() - distance;
		return (int)(MetaGameProgress.instance.metaTossGame.getNextFrontier(
			ModelStageEnum.STAGE_LAST_BOSS.distance) - 
		             distance);
	}
}
