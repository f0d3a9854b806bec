using UnityEngine;

/// <summary>
/// A picture on a GUITexture. The position and size given are a top-left rectangle in screen
/// fractions, e.g. position (0, 0.2) and size (0.1, 0.1) put the centre at (0.05, 0.75).
/// </summary>
public class UtopiaUIImage : UtopiaUI
{
	public UtopiaUIImage(string name, Texture2D texture, Vector3 position, Vector3 size, int layer)
	{
		InitUtopiaUI(name, position, size, layer);
		mObject.layer = layer;
		mObject.AddComponent<GUITexture>();
		mObject.guiTexture.texture = texture;
		SetPosition(mPosition);
		SetSize(mSize);
	}
	
	/// <summary>
	/// Marks the image hit while a touch that began on it is down, and raises the callback flag once
	/// when such a touch first lands. Looks up the object named Main carrying UtopiaMain.
	/// </summary>
	public virtual void Update()
	{
		UtopiaInputManager input = GameObject.Find("Main").GetComponent<UtopiaMain>().GetInputManager();
		bool isHit = false;
		int fingerId = -1;
		
		for (int i = 0; i < input.GetNumOfCurrentTouchIndex(); ++i)
		{
			// Touches are pixels from the bottom left; the image is a centre and size in screen fractions.
			Vector2 touchPos = input.GetTouchData(i).GetInitPosition();
			Vector3 centre = mObject.transform.position;
			if (Mathf.Abs(touchPos.x / Screen.width - centre.x) <= mSize.x / 2.0f && Mathf.Abs(touchPos.y / Screen.height - centre.y) <= mSize.y / 2.0f)
			{
				isHit = true;
				fingerId = input.GetTouchData(i).GetFingerId();
			}
		}
		
		if (isHit && !mIsHit)
			SetDoCallback(true);
		SetHit(isHit, fingerId);
	}
}
