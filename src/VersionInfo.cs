using System;
using UnityEngine;

/// <summary>
/// Holds static build flags and reports through isNotOnDevice whether the running platform is
/// neither the iPhone player nor Android.
/// </summary>
[System.SerializableAttribute]
public class VersionInfo 
{
	[System.NonSerializedAttribute] static public bool isDebug=true;
	[System.NonSerializedAttribute] static public bool hasMTX=true;
	[System.NonSerializedAttribute] static public  String urlIOS = "";
	[System.NonSerializedAttribute] static public  bool isMobile=true;

	static public bool isNotOnDevice() {
		return Application.platform != RuntimePlatform.IPhonePlayer && Application.platform !=  RuntimePlatform.Android ;
	}
}
