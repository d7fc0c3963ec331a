/*
 * Stores a single string in the file at filePath + fileName and reads its first line back, with
 * each action also reachable from the component's context menu in the Inspector. The path parts
 * and the stream handles are static, so every instance shares them. WriteSharedObject creates the
 * file if it is missing and then writes sharedObject. ReadSharedObject first closes any writer
 * left open, then reads the value back into sharedObject.
 */
using System.IO;
using UnityEngine;

public class EldemexStreamWriter : MonoBehaviour {
	
	[SerializeField] public string sharedObject = string.Empty;
	public string otherFiles = string.Empty;
	/// <summary>
	/// The two parts are joined by plain concatenation, so a directory in filePath needs a trailing
	/// separator, and an empty filePath resolves against the working directory.
	/// </summary>
	public static string filePath = string.Empty; 
	public static string fileName = "TestOmg11.save";
	private static FileStream fileStream;
	private static StreamWriter streamWriter;
	private static StreamReader streamReader;
	
	[ContextMenu ("Read shared object")]
	public string ReadSharedObject() {
		if(streamWriter != null) {
			streamWriter.Close();
		}
		streamWriter = null;
		if(streamReader != null) {
			streamReader.Close();
		}
		streamReader = null;
		streamReader = new StreamReader(filePath + fileName);
		// ReadLine stops at the first line break, so a multi-line value comes back cut short, and
		// an empty file yields null.
		sharedObject = streamReader.ReadLine();
		streamReader.Close();
		streamReader = null;
		Debug.Log(sharedObject);
		return sharedObject;
	}
	
	[ContextMenu ("Write shared object")]
	public void WriteSharedObject() {
		if(DoesSaveGameExist()) { 
			if(fileStream != null) {
				fileStream.Close();
				fileStream = null;		
			}
			// StreamWriter(path) replaces the existing contents rather than appending to them.
			streamWriter = new StreamWriter(filePath + fileName); 
			streamWriter.Write(sharedObject); 
			streamWriter.Close(); 
		} else {
			// The file is created and its handle closed before the writer opens the same path.
			fileStream = File.Create(filePath + fileName); 
			fileStream.Close(); 
			fileStream = null;
			streamWriter = new StreamWriter(filePath + fileName); 
			streamWriter.Write(sharedObject); 
			streamWriter.Close();
			streamWriter = null;
		}
	}
	
	[ContextMenu ("Does savegame exist")]
	public bool DoesSaveGameExist() {
		if(File.Exists(filePath + fileName)) {
			return true;
		}
		return false;
	}
	
	public string GetSharedObject() {
		return sharedObject;
	}
	
	public void SetSharedObject(string str) {
		sharedObject = str;
	}
	
	void Start () {
		
	}
	
	void Update () {
	
	}
}
