/*
 * Serializable item record that its long constructor fills in one step; after that, only the
 * unlock flag can change, through SetUnlockItem.
 */
using UnityEngine;
using System;

[Serializable]
public class InventoryDataArrange  {

	string ID_Item,Item_Name,Source_Texture,Source_Image;
	int Type_Item,LeagueItem,ReqLvToUnlock,ReqAchievementToUnlock,ReqCoinsToUnlock;
	bool Unlock_Item;

	/// <summary>
	/// Arguments map to fields by position, and the image source comes last even though it sits
	/// beside the texture among the fields, so swapping two string arguments still compiles.
	/// </summary>
	public InventoryDataArrange(string Number_ID,int Type,int TypeLeague,string NameItem,string source_tex,int MinLv,int MinAchievement,int MinCoin,bool unlock,string src_img){
		ID_Item = Number_ID;
		Type_Item = Type;
		LeagueItem = TypeLeague;
		Item_Name = NameItem;
		Source_Texture = source_tex;
		ReqLvToUnlock = MinLv;
		ReqAchievementToUnlock = MinAchievement;
		ReqCoinsToUnlock = MinCoin;
		Unlock_Item = unlock;
		Source_Image = src_img;
	}
	
	/// <summary>
	/// Leaves every string null, every int zero and the flag false, and no setters exist to fill
	/// them in later.
	/// </summary>
	public InventoryDataArrange(){

	}

	public string GetItemID(){
		return ID_Item;
	}

	public string GetItemName(){
		return Item_Name;
	}
	
	public string GetSourceTexture(){
		return Source_Texture;
	}

	public string GetSourceImage(){
		return Source_Image;
	}
	
	public int GetLeagueType(){
		return LeagueItem;
	}
	
	public int GetItemType(){
		return Type_Item;
	}
	
	public int GetReqLvToUnlock(){
		return ReqLvToUnlock;
	}
	
	public int GetReqAchievementToUnlock(){
		return ReqAchievementToUnlock;
	}
	
	public int GetReqCoinsToUnlock(){
		return ReqCoinsToUnlock;
	}
	
	public bool GetUnlockItem(){
		return Unlock_Item;
	}

	public void SetUnlockItem(bool unlock){
		Unlock_Item = unlock;
	}
}
