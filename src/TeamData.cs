/*
 * Serializable team record holding a name, an ID, a favorite flag, a logo and an Inventory built
 * from a type bitmask.
 */
using UnityEngine;
using System;

[Serializable]
public class TeamData  {

	string mName,mID;
	Inventory mInventory;
	Logo mLogo;
	bool mIsFavorite;
	int mInventoryTypeUsed;

	public TeamData(string name,string id,int inventoryTypeUsed){

		mName = name;
		mID = id;
		mIsFavorite=false;
		mInventory = new Inventory(inventoryTypeUsed);
		mLogo = new Logo();

	}

	/// <summary>
	/// Leaves mInventory null, so GetInventory returns null until SetInventoryTypeUsed runs.
	/// </summary>
	public TeamData(){
		mIsFavorite=false;
		mLogo = new Logo();
	}


	public Inventory GetInventory(){
		return mInventory;
	}

	public Logo GetLogo(){
		return mLogo;
	}

	public string GetName(){
		return mName;
	}
	
	public string GetID(){
		return mID;
	}
	
	public bool IsFavorite(){
		return mIsFavorite;
	}

	public void SetName(string name){
		mName = name;
	}
	
	public void SetID(string id){
		mID = id;
	}
	
	public void SetFavorite(bool favorite){
		mIsFavorite = favorite;
	}

	/// <summary>
	/// Replaces the inventory with a fresh one built from the bitmask, and drops the entries of the
	/// previous inventory.
	/// </summary>
	public void SetInventoryTypeUsed(int bit){
		mInventory = null;
		mInventory = new Inventory(bit);
	}
}
