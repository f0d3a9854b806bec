using UnityEngine;

/// <summary>
/// A section header. Its items hang under it, one below the other; a touch on the header hides or
/// shows them, and the rows below the section must then move.
/// </summary>
public class UtopiaUITab : UtopiaUIImage
{
	Vector3 mNextItemPos;
	bool mIsOpen;
	
	public UtopiaUITab(string name, Texture2D texture, Vector3 position, Vector3 size, int layer)
		: base(name, texture, position, size, layer)
	{
		mIsOpen = true;
	}
	
	/// <summary>
	/// Local position of the first item, in header units: (0, -1) is one header height below.
	/// </summary>
	public void SetInitialChildPos(Vector3 pos)
	{
		mNextItemPos = pos;
	}
	
	public void AddItem(GameObject item, Vector3 size)
	{
		item.transform.parent = mObject.transform;
		item.transform.localScale = size;
		item.transform.localPosition = mNextItemPos;
		mNextItemPos.y -= size.y;
	}
	
	public override void Update()
	{
		bool wasHit = IsHit();
		base.Update();
		
		if (IsHit() && !wasHit)
		{
			mIsOpen = !mIsOpen;
			foreach (Transform item in mObject.transform)
				item.gameObject.SetActive(mIsOpen);
		}
	}
	
	/// <summary>
	/// True once after the section opened or closed (the callback flag the touch raised).
	/// </summary>
	public bool DoUpdatePos() { return GetDoCallback(); }
}
