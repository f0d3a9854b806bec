/*
 * Mutable, serializable record for one inventory item, holding a display name, icon file, texture
 * material, league number, three unlock requirement numbers and an unlocked flag. Values are
 * stored exactly as given, and nothing here compares the requirements or unlocks the item.
 */
using UnityEngine;
using System;

[Serializable]
public class InventoryData  {

	string mName,mIconFilename,mTextureMaterial;
	bool mIsUnlocked;
	int  mTypeLeague,mReqLevelToUnlock,mReqAchievementToUnlock,mReqCoinsToUnlock;

	
	public InventoryData(){
		// Every item starts locked, and only SetUnlocked changes that.
		mIsUnlocked = false;
	}

	/// <summary>
	/// Returns null if SetName was never called, and the same holds for the other string getters.
	/// </summary>
	public string GetName(){
		return mName;
	}

	public string GetIconFilename(){
		return mIconFilename;
	}

	public string GetTextureMaterial(){
		return mTextureMaterial;
	}

	public int GetLeagueType(){
		return mTypeLeague;
	}

	public int GetReqLevelToUnlock(){
		return mReqLevelToUnlock;
	}

	public int GetReqAchievementToUnlock(){
		return mReqAchievementToUnlock;
	}

	public int GetReqCoinsToUnlock(){
		return mReqCoinsToUnlock;
	}

	public void SetName(string name){
		mName = name;
	}
	
	public void SetIconFilename(string name){
		mIconFilename = name;
	}
	
	public void SetTextureMaterial(string name){
		mTextureMaterial = name;
	}
	
	public void SetLeagueType(int num){
		mTypeLeague = num;
	}
	
	public void SetReqLevelToUnlock(int num){
		mReqLevelToUnlock = num;
	}
	
	public void SetReqAchievementToUnlock(int num){
		mReqAchievementToUnlock = num;
	}
	
	public void SetReqCoinsToUnlock(int num){
		mReqCoinsToUnlock = num;
	}
	
	public bool IsUnlocked(){
		return mIsUnlocked;
	}
	
	public void SetUnlocked(bool isUnlocked){
		mIsUnlocked = isUnlocked;
	}



}
