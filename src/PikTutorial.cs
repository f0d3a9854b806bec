/*
 * Shows a three-step tutorial bubble whose title, text and vertical position change on each click,
 * then destroys itself. InitialSet must run before Start, because Start copies the stored strings
 * and Y position into the labels and container it finds by name.
 */
using UnityEngine;

public class PikTutorial : MonoBehaviour {
	
	// private variable
	private UILabel mTitle;
	private UILabel mContent;
	private GameObject mContainer;
	
	private int mTutorialSequence;
	
	// public variable
	public string stringTitle;
	public string stringContent;
	public float floatPosY;
	
	public void InitialSet(string title,string content,float posY)
    {
        stringTitle = title;
		stringContent = content;
		floatPosY = posY;

    }
	
	// Use this for initialization
	void Start () {
		
		mContainer = GameObject.Find("Gradient_Overall");
		mTitle = GameObject.Find("LabelTitle").GetComponent<UILabel>();
		mContent = GameObject.Find("LabelContent").GetComponent<UILabel>();
		
		// Step 0 shows the InitialSet text, and each Clicked call advances one step.
		mTutorialSequence = 0;
		
		mTitle.text = stringTitle;
		mContent.text = stringContent;
		
		// Only Y changes; X and Z keep the container's current values.
		mContainer.transform.localPosition = new Vector3(mContainer.transform.localPosition.x,floatPosY,mContainer.transform.localPosition.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Clicked()
	{
		// Steps 0 to 2 replace the text and move the container to a fixed Y; the fourth click, at
		// step 3, removes the whole tutorial object.
		if(mTutorialSequence == 0)
		{
			mTitle.text = "VS";
			mContent.text = "Pick who you want to play against";
			mContainer.transform.localPosition = new Vector3(mContainer.transform.localPosition.x,-30.6f,mContainer.transform.localPosition.z);
			
			mTutorialSequence = 1;
		}
		else if (mTutorialSequence == 1)
		{
			mTitle.text = "Category";
			mContent.text = "Pick the category you want to play for";
			mContainer.transform.localPosition = new Vector3(mContainer.transform.localPosition.x,-118,mContainer.transform.localPosition.z);
			
			mTutorialSequence = 2;
		}
		else if (mTutorialSequence == 2)
		{
			mTitle.text = "Match Result & Odds";
			mContent.text = "These options will change according to the category that you've picked";
			mContainer.transform.localPosition = new Vector3(mContainer.transform.localPosition.x,-234.6f,mContainer.transform.localPosition.z);
			
			mTutorialSequence = 3;
		}
		else
		{
			Destroy(this.gameObject);
		}
	
	}
}
