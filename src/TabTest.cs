using UnityEngine;

public class TabTest : MonoBehaviour 
{
	public string tabname;
	public Texture2D tabbgtex;
	public string mName;
	public Texture2D mTexture;
	public Texture2D tex1, tex2,tex3;
	
	int mNumOfTabs;
	int mMaxNews;
	UtopiaUITab[] mTab;
	
	NewsTemplate[] mNews;
	
	UtopiaUIListBox mObjectListBox;
	// Use this for initialization
	void Start ()
	{
	    mNumOfTabs = 3;
		mMaxNews = 3;
		
		mTab = new UtopiaUITab[mNumOfTabs];
		mNews = new NewsTemplate[mNumOfTabs * mMaxNews];
		mObjectListBox = new UtopiaUIListBox(mName, mTexture, transform.position, transform.localScale, gameObject.layer, false,1,1);
		
		mObjectListBox.GetObject().transform.parent = this.transform;
		
		Vector3 size = new Vector3(1.0f,0.1f, 1.0f);
		Vector3 pos2 = transform.localPosition;
		mObjectListBox.SetInitialChildPos(new Vector3(0.0f,0.0f, 1.0f));
		
		
		//create news stuff
		Vector3 tscale = new Vector3(1.0f,1.0f,1.0f);	
		Vector3 size2 = new Vector3(1.0f, 0.1f, 1.0f);
		Vector3 pos = new Vector3(0.0f, 0.0f, 1.0f);
		Vector3 tpos = transform.localPosition, tempScale = transform.localScale;
		
		Vector3 pos3 = new Vector3(0.0f,0.0f,0.0f);
		Vector3 size3 = new Vector3(1.0f,1.0f,1.0f);
		
		float tabOffsetY = 0.0f;
		// Tabs are stacked upward. tabOffsetY is this tab's y scale plus each of its rows' y scales,
		// used as the next tab's offset. For example, scale 0.2 with three rows of 0.1 gives 0.5.
		for(int j=0; j < mNumOfTabs; ++j)
		{
			mTab[j] = new UtopiaUITab(tabname, tabbgtex, new Vector3(this.transform.position.x, this.transform.position.y + tabOffsetY,this.transform.position.z)
						, transform.localScale, gameObject.layer);
			// Items start one unit below their tab.
			mTab[j].SetInitialChildPos(new Vector3(0.0f,-1.0f,1.0f));
			tabOffsetY = mTab[j].GetObject().transform.localScale.y;
			for(int i=0; i < mMaxNews; ++i)
			{
				// Each tab's rows keep their own slots, so Update drives the rows of every tab.
				mNews[j * mMaxNews + i] = new NewsTemplate("News" + i, pos3,size3, gameObject.layer, tex1, tex2, tex3, "test text");
				tabOffsetY += mNews[j * mMaxNews + i].GetRoot().transform.localScale.y;
				
				mTab[j].AddItem(mNews[j * mMaxNews + i].GetRoot(),tscale);
			}
			mObjectListBox.AddChild(mTab[j].GetObject(), tscale);
			Debug.Log(tabOffsetY);
		}
				
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		mObjectListBox.Update();
		bool updatepos =false;
		for(int i=0; i < mNumOfTabs; ++i)
		{
			mTab[i].Update();	   
			// Every tab still updates, but DoUpdatePos is no longer called once any tab has
			// reported true.
			if(updatepos==false)
				updatepos = mTab[i].DoUpdatePos();
		}
			
		for(int i=0; i < mNews.Length; ++i)
		{
			mNews[i].Update();
		}
		// Rows are re-laid out at most once per frame, and only after every tab has updated.
		if( updatepos)
			mObjectListBox.UpdateItemPosition();
	}
}
