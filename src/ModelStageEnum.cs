/*
 * Builds the fixed set of stage definitions once, in the static constructor. Each one gets a
 * sequential id and is registered in ALL. Lookup by id returns a NULL stage for unknown ids, and
 * getNum reports how many ids were handed out.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class ModelStageEnum
{
    public ModelStageEnum()
    {
    }
    
    static ModelStageEnum()
    {
        ALL = new VectorFlash<ModelStage>();
        // NULL is built directly with id -1 rather than through create, so it is not in ALL and
        // getFromId never matches it by search.
        NULL = new ModelStage(-1, -1, -1, -1, -1, ModelStageChestEnum.NULL, ModelStageChestEnum.NULL);
        // _id++ hands out ids 0, 1, 2 and 3 in this order, which leaves _id at 4 after the
        // constructor.
        STAGE_1 = ModelStageEnum.create(_id++, AnimationFactory.ID_FX_GROUND_LEVEL1, AnimationFactory.ID_FX_PARALLAX1_LEVEL1, AnimationFactory.ID_FX_PARALLAX2_LEVEL1, 0, ModelStageChestEnum.CHEST_0, ModelStageChestEnum.CHEST_1);
        ModelStageEnum.STAGE_2 = ModelStageEnum.create(_id++, AnimationFactory.ID_FX_GROUND_LEVEL2, AnimationFactory.ID_FX_PARALLAX1_LEVEL2, AnimationFactory.ID_FX_PARALLAX2_LEVEL2, 315000, ModelStageChestEnum.CHEST_2, ModelStageChestEnum.CHEST_3);
        ModelStageEnum.STAGE_3 = ModelStageEnum.create(_id++, AnimationFactory.ID_FX_GROUND_LEVEL3, AnimationFactory.ID_FX_PARALLAX1_LEVEL3, AnimationFactory.ID_FX_PARALLAX2_LEVEL3, 900000, ModelStageChestEnum.CHEST_4, ModelStageChestEnum.CHEST_5);
        // The last boss stage reuses the level 3 ground and parallax visuals and has no chests.
        ModelStageEnum.STAGE_LAST_BOSS = ModelStageEnum.create(_id++, AnimationFactory.ID_FX_GROUND_LEVEL3, AnimationFactory.ID_FX_PARALLAX1_LEVEL3, AnimationFactory.ID_FX_PARALLAX2_LEVEL3, 2650000, ModelStageChestEnum.NULL, ModelStageChestEnum.NULL);
    }
    
    /// <summary>
    /// create does not advance _id, so stages added with it later do not change getNum. Duplicate
    /// ids are not rejected, and getFromId returns the first match.
    /// </summary>
    public static ModelStage create(int id, int ground, int parallax1, int parallax2, int frontier, ModelStageChest pModelChest1, ModelStageChest pModelChest2)
    {
        ModelStage modelStage = new ModelStage(id, ground, parallax1, parallax2, frontier, pModelChest1, pModelChest2);
        ModelStageEnum.ALL.push(modelStage);
        return modelStage;
    }
    
    public static ModelStage getFromId(int id)
    {
        int i = 0;
        while (i < ModelStageEnum.ALL.length)
        {
            ModelStage modelStage = ModelStageEnum.ALL[i];
            if (id == modelStage.id)
            {
                return modelStage;
            }
            i++;
        }
        // Returns the NULL stage instead of null for an id that is not registered.
        return ModelStageEnum.NULL;
    }
    
    public static int getNum()
    {
        return _id;
    }
    
    [NonSerialized]
    private static int _id = 0;
    
    [NonSerialized]
    public static VectorFlash<ModelStage> ALL;
    
    [NonSerialized]
    public static ModelStage NULL;
    
    [NonSerialized]
    public static ModelStage STAGE_1;
    
    [NonSerialized]
    public static ModelStage STAGE_2;
    
    [NonSerialized]
    public static ModelStage STAGE_3;
    
    [NonSerialized]
    public static ModelStage STAGE_LAST_BOSS;
}
