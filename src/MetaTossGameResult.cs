/// <summary>
/// Plain data record of one toss run: the distance reached, counts of each power smash, gold pickup
/// and hit type, and a close-call bonus amount.
/// </summary>
[System.Serializable]
public class MetaTossGameResult
{
	public int distance;
	public int numPowerSmashCombox1;
	public int numPowerSmashCombox2;
	public int numPowerSmashCombox3;
	public int numPowerSmashCombox4;
	public int numPowerSmashCombox999;
	public int numPowerSmashMissed;
	public int numPowerSmashCloseCall;
	public int numPowerSmashMeteorStrike;
	public int numGoldCollect1;
	public int numGoldCollect2;
	public int numGoldCollect3;
	public int numGoldCollect4;
	public int numFlyerHit;
	public int numRunnerHit;
	public int closeCallBonus;
}
