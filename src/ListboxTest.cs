using UnityEngine;

public class ListboxTest : MonoBehaviour
{
    UtopiaUIListBox mObjectListBox;
	public string mName;
	public Texture2D mTexture;
	public bool mIsHorizontal;
	// Use this for initialization
	void Start ()
    {
		// Built in Start so the object's position, scale and layer are read once; Update then
		// drives the list box every frame.
		mObjectListBox = new UtopiaUIListBox(mName, mTexture, transform.position, transform.localScale, gameObject.layer, mIsHorizontal, 3,5);
	}
	
	// Update is called once per frame
	void Update ()
    {
		mObjectListBox.Update();
	}
}
