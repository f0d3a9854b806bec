/*
 * Builds a compact array of inventory type entries from a bitmask, with one entry per set bit, and
 * looks entries up by type.
 */
using UnityEngine;
using System;

[Serializable]
public class Inventory {
	InventoryTypeData[] mInventory;
	int mTotalInventoryType;


	public Inventory(){
	}


	public Inventory(int inventoryTypeUsed){
		SetupInventory (inventoryTypeUsed);
	}

	void SetupInventory(int bitShiftInventoryTypeUsed){
		int bit = bitShiftInventoryTypeUsed, totalType = (int)INVENTORY_TYPE.IT_MAX, counter = 0;
		// Only the lowest IT_MAX bits are counted; any higher bits are ignored.
		for (int i=0; i<totalType; i++) {
			if((bit & 1) == 1){
				counter++;
			}
			bit >>= 1;
		}

		bit = bitShiftInventoryTypeUsed;
		mTotalInventoryType = counter;
		mInventory = new InventoryTypeData[counter];

		int index = 0;
		// Entries are filled in ascending bit order, so mask 5 (binary 101) gives entries for
		// types 0 and 2.
		for (int i=0; i<totalType; i++) {
			if((bit & 1) == 1){
				mInventory[index++] = new InventoryTypeData(((INVENTORY_TYPE)(i)));
			}
			bit >>= 1;
		}

	}

	public InventoryTypeData GetInventoryType(int num){
		return GetInventoryType (((INVENTORY_TYPE)(num)));
	}
	
	public InventoryTypeData GetInventoryType(INVENTORY_TYPE type){
		for (int i=0; i<mTotalInventoryType; i++) {
			if(mInventory[i].GetType() == type){
				return mInventory[i];
			}
		}
		// Null is also returned when the default constructor was used and no entries exist.
		return null;
	}

}
