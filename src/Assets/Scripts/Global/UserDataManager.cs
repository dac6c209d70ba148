/*
 * Keeps the user data as one whole byte file in the persistent data folder; each write replaces
 * the file.
 */
using System.IO;
using UnityEngine;

public class UserDataManager:MonoBehaviour{
	private string GetPath(){
		return Path.Combine(Application.persistentDataPath,"UserData.bin");
	}
	//null when nothing is saved
	public byte[] ReadBytes(){
		string thePath=GetPath();
		return File.Exists(thePath)?File.ReadAllBytes(thePath):null;
	}
	public void WriteBytes(byte[] theBuffer){
		File.WriteAllBytes(GetPath(),theBuffer);
	}
}
