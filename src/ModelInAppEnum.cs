/*
 * Registry of in-app products built in static field order: each create call takes the next _id and
 * appends the model to ALL. _id and ALL must therefore stay declared above the products, or ALL is
 * still null when create pushes to it.
 */
using System;
[System.Serializable]
public class ModelInAppEnum
{
	static int _id = 0;
	public static VectorFlash<ModelInApp> ALL = new VectorFlash<ModelInApp>();
	public static ModelInApp NULL = new ModelInApp(-1, string.Empty, string.Empty);
	
	public static ModelInApp GOLD_PACK_1 = create(_id++, "ktk_pack1","ktk_pack1");
	public static ModelInApp GOLD_PACK_2 = create(_id++, "ktk_pack2","ktk_pack2");
	public static ModelInApp GOLD_PACK_3 = create(_id++, "ktk_pack3","ktk_pack3");
	public static ModelInApp DOUBLER_PACK = create(_id++, "ktk_double","ktk_double");
	
	public static ModelInApp create(int id, string pIdIos, string pIdGooglePlay)
	{
		ModelInApp model = new ModelInApp(id, pIdIos, pIdGooglePlay);
		ALL.push(model);
		return model;
	}
	
	public static ModelInApp getFromId(int id)
	{
		for (int i = 0; i < ALL.length; i++)
		{
			ModelInApp model = ALL[i] as ModelInApp;
			if (id == model.id)
			{
				return model;
			}
		}
		// An unknown id returns the NULL model with id -1, which is never added to ALL.
		return NULL;
	}
	
	public static int GetNum()
	{
		return _id;
	}
}
