/*
 * Creates a list box parented to this object and fills it with three news rows, each built at this
 * object's local position, then updates the list box every frame.
 */
using UnityEngine;

public class PrefabTest : MonoBehaviour
{
	int mMaxNews;
	
    public NewsTemplate[] mNews;
    UtopiaUIListBox mObjectListBox;
	
    public string mListBoxName;
    public Texture2D mListBoxTexture;
	
	UtopiaUIImage mBackground;
	UtopiaUIImage mPicture;
	UtopiaUIImage mArrow;
	
    public Texture2D test1, test2;
	
	// Use this for initialization
	void Start () 
	{
	    mMaxNews = 3;
		mNews = new NewsTemplate[mMaxNews];
				
	    mObjectListBox = new UtopiaUIListBox(mListBoxName, mListBoxTexture, transform.position, transform.localScale, gameObject.layer, false,1,1);
		
		mObjectListBox.GetObject().transform.parent = this.transform;

		Vector3 size = new Vector3(1.0f,0.1f, 1.0f);
        Vector3 size2 = new Vector3(1.0f, 0.1f, 1.0f);
		Vector3 pos = new Vector3(0.0f, 0.0f, 1.0f);
		Vector3 pos2 = transform.localPosition;
		Vector3 tempScale = transform.localScale;
		
		// Called before any AddChild so the setting is in place when the rows are added.
		mObjectListBox.SetInitialChildPos(new Vector3(0.0f,0.45f, 1.0f));
	    for(int i=0; i< mMaxNews; ++i)
		{
            Texture2D test = (Texture2D)Resources.Load("News/1");
            mNews[i] = new NewsTemplate("News" + i, pos2, size, gameObject.layer, test1, mListBoxTexture, test2, "test text");
			
			mObjectListBox.AddChild(mNews[i].GetRoot(),size);
            // Runs after AddChild, so the row's picture, arrow and text get their local position
            // and scale once the root sits in the list box.
            mNews[i].SetLocalPos(pos2);
            mNews[i].SetScale(size);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		mObjectListBox.Update();
	}
}
