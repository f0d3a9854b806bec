/*
 * Builds one news row: a background image with a picture, an arrow and a text parented beneath it,
 * so callers move the whole row through GetRoot.
 */
using UnityEngine;

public class NewsTemplate
{
	UtopiaUIImage mBackground;
	UtopiaUIImage mPicture;
	UtopiaUIImage mArrow;
	UtopiaUIText mText;
	
	string mName;
	
	Vector3 mPosPicture,mPosArrow,mPosText;

	public NewsTemplate(string name, Vector3 position, Vector3 size, int layer, Texture2D bgTex, Texture2D picTex, 
							Texture2D arrowTex, string text)
	{
		mName = name;
		
		// The images use this fixed 0.1 by 0.1 size; the size argument only reaches the text.
		Vector3 size2 = new Vector3(0.1f,0.1f,0.0f);
		mBackground = new UtopiaUIImage("background", bgTex, new Vector3(position.x,position.y,position.z), size2, layer);
		
		// Vector3 is a struct, so this shifts only the local copy, placing the children one unit
		// in front of the background in z.
		position.z+=1.0f;
		mPosPicture = position;
		mPicture = new UtopiaUIImage("picture", picTex, new Vector3(position.x,position.y,position.z), size2, layer);
		mPicture.GetObject().transform.parent = mBackground.GetObject().transform;
		
		mPosArrow = new Vector3(position.x + 0.8f, position.y ,position.z);
		mArrow = new UtopiaUIImage("arrow", arrowTex, new Vector3(position.x + 0.8f, position.y ,position.z), size2, layer);
		mArrow.GetObject().transform.parent = mBackground.GetObject().transform;
		
		mPosText = new Vector3(position.x + 0.5f, position.y ,position.z);
		mText = new UtopiaUIText("text", text, new Vector3(position.x + 0.5f, position.y ,position.z), size, layer);
		mText.GetObject().transform.parent = mBackground.GetObject().transform;
		
	}
	
	public GameObject GetRoot()
	{
		return mBackground.GetObject();
	}
	
	public void SetLocalPos(Vector3 pos)
	{
		// All three children receive the same local position with z raised by one, replacing the x
		// offsets of 0.8 and 0.5 set at construction.
		mPicture.GetObject().transform.localPosition =  new Vector3(pos.x, pos.y, pos.z + 1.0f);	
		mArrow.GetObject().transform.localPosition = new Vector3(pos.x, pos.y, pos.z + 1.0f);	
		mText.GetObject().transform.localPosition = new Vector3(pos.x, pos.y, pos.z + 1.0f);	
	}
    public void SetScale(Vector3 scale)
    {
        mPicture.GetObject().transform.localScale = scale;
        mArrow.GetObject().transform.localScale = scale;
        mText.GetObject().transform.localScale = scale;
    }
	
	public void Update()
	{
		mBackground.Update();
		mPicture.Update();
		mArrow.Update();
	}
}
