using UnityEngine;

/// <summary>
/// Stacks its children from the initial child position, downward or (horizontal) to the right,
/// each taking its size plus whatever its shown items reach past it, e.g. an open tab with three
/// rows of its own height takes four heights.
/// </summary>
public class UtopiaUIListBox : UtopiaUIImage
{
	bool mIsHorizontal;
	Vector3 mInitialChildPos;
	
	// The two counts the callers pass, (3,5) and (1,1), say nothing of their use in the callers;
	// the layout does not read them.
	public UtopiaUIListBox(string name, Texture2D texture, Vector3 position, Vector3 scale, int layer, bool isHorizontal,
							int count1, int count2)
		: base(name, texture, position, scale, layer)
	{
		mIsHorizontal = isHorizontal;
	}
	
	public void SetInitialChildPos(Vector3 pos)
	{
		mInitialChildPos = pos;
	}
	
	/// <summary>
	/// The size is in the list box's own units and becomes the child's local scale.
	/// </summary>
	public void AddChild(GameObject child, Vector3 size)
	{
		child.transform.parent = mObject.transform;
		child.transform.localScale = size;
		UpdateItemPosition();
	}
	
	public void UpdateItemPosition()
	{
		Vector3 pos = mInitialChildPos;
		
		foreach (Transform child in mObject.transform)
		{
			child.localPosition = pos;
			
			// Length in the child's own units: 1 for itself, more if a shown item reaches past it.
			float length = 1.0f;
			foreach (Transform item in child)
			{
				float reach = mIsHorizontal ? 0.5f + item.localPosition.x + item.localScale.x / 2.0f
											: 0.5f - item.localPosition.y + item.localScale.y / 2.0f;
				if (item.gameObject.activeSelf && reach > length)
					length = reach;
			}
			
			if (mIsHorizontal)
				pos.x += child.localScale.x * length;
			else
				pos.y -= child.localScale.y * length;
		}
	}
}
