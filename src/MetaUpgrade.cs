/*
 * Maps an xp value onto levels using an ascending list of xp thresholds, where reaching
 * upgradeRange[i] grants level i+1. The properties work out the current level, the max state, the
 * next threshold and the progress from value through GetLevelAt and GetXpNeeded.
 */
using System;
using Array = UnityScript.Lang.Array;

[Serializable]
public class MetaUpgrade
{
 
 /// <summary>
 /// min id level : 0, max id level : numLevels
 /// </summary>
 [NonSerialized]
 public Array upgradeRange; // this is a list of required xp for each upgrade level
 
 public float value;
 
 	
	public MetaUpgrade(Array xpRange) { upgradeRange = xpRange; }
	

	public virtual int GetXpNeeded (int lvlToReach)
	{
			// Out-of-range levels, such as 0 or numLevels+1, return -1, which is what xpToNext
			// gives at max level.
			return (lvlToReach > 0 && (lvlToReach <= upgradeRange.length)) ? Boo.Lang.Runtime.RuntimeServices.UnboxInt32(upgradeRange[lvlToReach - 1]) : -1;
	}


	public virtual int GetLevelAt (int xp)
	{
		for (int i = 0; i < upgradeRange.length ; i++) {
			int threshold = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(upgradeRange[i]);
			// Example: thresholds [100, 250, 500] with xp 300 return 2, while xp of 500 or more
			// runs off the end and returns 3.
			if (threshold > xp)	return i;
		}
		return upgradeRange.length; //isMaxed
	}

	public virtual  bool isMaxed
    {
        get
        {
            return GetLevelAt(((int)value)) >= numLevels;
        }
    }

   public virtual  int numLevels
    {
        get
        {
            return upgradeRange.length;
        }
    }

   public virtual int crntLevel
    {
        get
        {
            return GetLevelAt(((int) value));
        }
    }

   public virtual  int xpToNext
    {
        get
        {
            return GetXpNeeded((crntLevel + 1));
        }
    }

   public virtual float lvlProgressPrct
    {
        get
        {
            float prct;
            if (isMaxed) {
                prct = 0;
            } else {
                int xpToNextLvl = GetXpNeeded( (crntLevel + 1));
                int xpCrntLvl = GetXpNeeded( (crntLevel));
                int delta = (xpToNextLvl - xpCrntLvl);
                // Example: thresholds [100, 250, 500] with value 300 give (300-250)/(500-250) =
                // 0.2.
                prct = (value - xpCrntLvl) / delta;	
            }
            return prct;
        }
    }
}
