/*
 * Moves and shows header children so they follow the horizontal scroll of TargetPanel. Start
 * caches the x positions of panel children 1 and 4. On each frame, Update reads the panel's x and,
 * inside fixed x windows, slides header child 0, 1 or 2 and toggles which children are active.
 */
using UnityEngine;

public class UITopHeader : MonoBehaviour {
	
	private int mMaxChild;
	private float mChild1 	=  400;
	private float mChildRev1=  -400     ;
	private float mChild2 	=  -300   ;
	private float mChildRev2=  -1200   ;	
	private float mChild3 	=  -1000   ;
	private float mChildRev3=  -1600   ;	
	private float mPos;
	private float mPos2;
	private float mDinamicPos;
	private float mTargetChildPosX;
	private float mTargetChildPosX2;
	
	public UIDraggablePanel TargetPanel;
	

	// Use this for initialization
	void Start () {
		mMaxChild = gameObject.transform.GetChildCount();
		mTargetChildPosX = TargetPanel.transform.GetChild(1).localPosition.x;
		mTargetChildPosX2 = TargetPanel.transform.GetChild(4).localPosition.x;
	}
	
	// Update is called once per frame
	void Update () {
		
		mDinamicPos = TargetPanel.transform.localPosition.x;
		// Works out to the panel x plus the cached child x: a panel x of -500 and a child x of 640
		// give 140.
		mPos = (((mDinamicPos * -1) - mTargetChildPosX) * -1)   ;
		mPos2 = (((mDinamicPos * -1) - mTargetChildPosX2) * -1)   ;
				
		
		if (mDinamicPos > mChildRev1 && mDinamicPos < mChild1)
					{		
						gameObject.transform.GetChild(0).transform.localPosition	= new Vector3(mDinamicPos, transform.GetChild(0).localPosition.y,transform.GetChild(0).localPosition.z);
						gameObject.transform.GetChild(2).gameObject.SetActive(false);
						
					}
		// The first two windows overlap between -400 and -300. This block runs later, so at -350
		// child 2 ends up active.
		if (mDinamicPos > mChildRev2 && mDinamicPos < mChild2)
					{		 
						gameObject.transform.GetChild(1).transform.localPosition	= new Vector3(mPos, transform.GetChild(1).localPosition.y,transform.GetChild(1).localPosition.z);
						gameObject.transform.GetChild(2).gameObject.SetActive(true);
						gameObject.transform.GetChild(0).gameObject.SetActive(true);
					}
		
		if (mDinamicPos > mChildRev3 && mDinamicPos < mChild3)
					{
						gameObject.transform.GetChild(2).transform.localPosition	= new Vector3(mPos2, transform.GetChild(2).localPosition.y,transform.GetChild(2).localPosition.z);
						gameObject.transform.GetChild(0).gameObject.SetActive(false);
					}				                                                        
	}
}
