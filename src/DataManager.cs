/*
 * Stores one string of save data in a local SharedObject named by GAME_NAME, with JSON helpers
 * that serialize a Hashtable through MiniJSON and log it.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
 
[SerializableAttribute]
public class DataManager 
{
	[System.NonSerializedAttribute] private static String GAME_NAME = "GameKickTheCritter";
	[System.NonSerializedAttribute] private static String DATANAME = "FlashGameData";
	[System.NonSerializedAttribute] private static SharedObject _sharedObject = SharedObject.getLocal(GAME_NAME);
	/// <summary>
	/// Computed once when the class initializes, so a later save leaves it unchanged.
	/// </summary>
	[System.NonSerializedAttribute] public static  bool isEmpty = (_sharedObject.data == String.Empty || _sharedObject.data == null );

	static public void save (String data) {
		_sharedObject.data=data;
		_sharedObject.flush();
	}
	
	static public String load() {
		return _sharedObject.data ;
	}
	
	static public void saveJSON(Hashtable obj) {
		String jsonSave = MiniJSON.Json.Serialize(obj);
		UnityEngine.Debug.Log("Save : "+jsonSave);
		save(jsonSave);
	}
	
	static public Hashtable loadJSON(){
		String jsonLoad =load();
		UnityEngine.Debug.Log("Load : "+jsonLoad);
		// The as cast yields null when the parsed result is not a Hashtable.
		return MiniJSON.Json.Deserialize(jsonLoad) as Hashtable;
    }
}
