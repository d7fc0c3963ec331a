using System;

[Serializable]
public class ModelStageChest : ModelBase
{
	//DISTANCE BEING IN THE ENUM MEANS THAT THIS IS AN EDITOR PROPERTY, KIND OF SETTING IT BACKWARDS
	public int distance;
	public int gold;
	
	public int quoteIntro;
	public int quoteOnHit;
	
	public ModelStageChest(int pId, int pDistance, int pGold, int pQuoteIntro, int pQuoteOnHit) : base (pId)
	{
		distance = pDistance;
		gold = pGold;
		
		quoteIntro = pQuoteIntro;
		quoteOnHit = pQuoteOnHit;
	}
}
