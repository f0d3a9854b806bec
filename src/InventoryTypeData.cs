/*
 * Holds one inventory type with an ordered list of its entries, which AddData appends and the
 * getters read by index, count or whole list.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class InventoryTypeData
{
    private INVENTORY_TYPE mType;
    private List<InventoryData> mData;

    public InventoryTypeData()
    {
        Initialize();
    }

    public InventoryTypeData(INVENTORY_TYPE type)
    {
        mType = type;

        Initialize();
    }

    private void Initialize()
    {
        mData = new List<InventoryData>();
        mData.Clear();
    }

    public void SetType(INVENTORY_TYPE type)
    {
        mType = type;
    }

    public void AddData(InventoryData data)
    {
        mData.Add(data);
    }

    public int GetTotalData()
    {
        return mData.Count;
    }

    public INVENTORY_TYPE GetType()
    {
        return mType;
    }

    public InventoryData GetData(int number)
    {
        // Number is zero-based; outside 0 to GetTotalData()-1 the list throws
        // ArgumentOutOfRangeException.
        return mData[number];
    }

    public List<InventoryData> GetListData()
    {
        // Returns the stored list itself, so edits through it change later results of GetData and
        // GetTotalData.
        return mData;
    }
}
