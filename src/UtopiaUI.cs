/*
 * Holds a GameObject for a UI element together with its stored position, size, layer and touch
 * state. InitUtopiaUI creates the object and stores the values. The setters keep the stored values
 * and, when the object exists, push them to its transform. Hit state and the callback flag are set
 * from outside and read back through the getters.
 */
using UnityEngine;

public class UtopiaUI
{
	protected GameObject mObject;
	
	protected Vector3 mPosition;
	protected Vector3 mSize;
	protected int mLayer;
	protected int mHitFingerId;
	protected bool mIsHit;
	protected bool mDoCallback;
	
	public UtopiaUI()
	{
	}
	
	public GameObject GetObject() { return mObject; }
	
	public Vector3 GetPosition() { return mPosition; }
	public Vector3 GetSize() { return mSize; }
	/// <summary>
	/// mObject is null until InitUtopiaUI runs.
	/// </summary>
	public string GetName() { return mObject.name; }
	public int GetLayer() { return mLayer; }
	public int GetFingerId() { return mHitFingerId; }
	public bool IsHit() { return mIsHit; }
	/// <summary>
	/// Reads and clears the flag, so after SetDoCallback(true) the first call returns true and a
	/// second returns false.
	/// </summary>
	public bool GetDoCallback() { bool doCallback = mDoCallback; SetDoCallback(false); return doCallback; }
	
	public void SetPosition(float x, float y, float z)
	{
		mPosition.x = x;
		mPosition.y = y;
		mPosition.z = z;
		
		if (mObject != null)
		{
			if (mObject.guiTexture != null)
				mObject.guiTexture.transform.position = mPosition;
			else if (mObject.guiText != null)
				mObject.guiText.transform.position = mPosition;
			else
				mObject.transform.position = mPosition;
		}
	}
	
	public void SetPosition(Vector3 pos)
	{
		mPosition = pos;
		
		if (mObject != null)
		{
			if (mObject.guiTexture != null)
				mObject.guiTexture.transform.position = pos;
			else if (mObject.guiText != null)
				mObject.guiText.transform.position = pos;
			else
				mObject.transform.position = pos;
		}
	}

	public void SetLocalPosition(float x, float y, float z)
	{
		mPosition.x = x;
		mPosition.y = y;
		mPosition.z = z;
		
		if (mObject != null)
		{
			if (mObject.guiTexture != null)
				mObject.guiTexture.transform.localPosition = mPosition;
			else if (mObject.guiText != null)
				mObject.guiText.transform.localPosition = mPosition;
			else
				mObject.transform.localPosition = mPosition;
		}
	}
	
	public void SetLocalPosition(Vector3 pos)
	{
		// Shares mPosition with SetPosition, so GetPosition returns whichever of the local or
		// world values was set last.
		mPosition = pos;
		
		if (mObject != null)
		{
			if (mObject.guiTexture != null)
				mObject.guiTexture.transform.localPosition = pos;
			else if (mObject.guiText != null)
				mObject.guiText.transform.localPosition = pos;
			else
				mObject.transform.localPosition = pos;
		}
	}
	
	public void SetSize(float x, float y, float z)
	{
		mSize.x = x;
		mSize.y = y;
		mSize.z = z;
		
		if (mObject != null)
		{
			if (mObject.guiTexture != null)
				mObject.guiTexture.transform.localScale = mSize;
			else if (mObject.guiText != null)
				mObject.guiText.transform.localScale = mSize;
			else
				mObject.transform.localScale = mSize;
		}
	}
	
	public void SetSize(Vector3 size)
	{
		mSize = size;
		
		if (mObject != null)
		{
			if (mObject.guiTexture != null)
				mObject.guiTexture.transform.localScale = size;
		 	else if (mObject.guiText != null)
				mObject.guiText.transform.localScale = size;
			else
				mObject.transform.localScale = size;
		}
	}
	
	public void SetHit(bool isHit, int fingerId)
	{
		mIsHit = isHit;
		mHitFingerId = fingerId;
	}
	
	public void SetDoCallback(bool doCallback)
	{
		mDoCallback = doCallback;
	}
	
	public void InitUtopiaUI(string name, Vector3 position, Vector3 size, int layer)
	{
		// Position is shifted by half the size to the centre, and y is mirrored as 1.0 minus it,
		// so the input reads as a top-left corner with y counted down from the top; e.g. position
		// (0.1, 0.2) with size (0.2, 0.1) gives (0.2, 0.75).
		mPosition = new Vector3(position.x + size.x / 2.0f, 1.0f - (position.y + size.y / 2.0f), position.z);
		mSize = size;
		mLayer = layer;
		
		// The stored position and size are not applied to the new object; a SetPosition or SetSize
		// call does that.
		mObject = new GameObject(name);
	}
}
