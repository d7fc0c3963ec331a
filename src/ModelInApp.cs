/*
 * Pairs a numeric id with an in-app product id for iOS and one for Google Play.
 */
using System;
[System.Serializable]
public class ModelInApp : ModelBase
{
	public string idIos;
	public string idGooglePlay;
	
	public ModelInApp(int pId, string pIdIos, string pIdGooglePlay) :
	base(pId)
	{
		idIos = pIdIos;
		idGooglePlay = pIdGooglePlay;
	}
	
}
