/*
 * Slides two header children to follow TargetPanel's horizontal scroll. Child 0 takes the panel x
 * while it is between -400 and 400. Child 1 takes the panel x plus the cached x of panel child 1
 * while the panel x is between -800 and -100. Between -400 and -100, both children move in the
 * same frame.
 */
using UnityEngine;

public class UITopHeaderTodayTomorrow : MonoBehaviour {
	
	private int mMaxChild;
	private float mChild1 	=  400;
	private float mChildRev1=  -400     ;
	private float mChild2 	=  -100   ;
	private float mChildRev2=  -800   ;	
	private float mPos;
	private float mDinamicPos;
	private float mTargetChildPosX;
	public UIDraggablePanel TargetPanel;
	

	// Use this for initialization
	void Start () {
		mMaxChild = gameObject.transform.GetChildCount();
		mTargetChildPosX = TargetPanel.transform.GetChild(1).localPosition.x;
	}
	
	// Update is called once per frame
	void Update () {
		
		mDinamicPos = TargetPanel.transform.localPosition.x;
		mPos = (((mDinamicPos * -1) - mTargetChildPosX) * -1)   ;
				
		
		if (mDinamicPos > mChildRev1 && mDinamicPos < mChild1)
					{		
						gameObject.transform.GetChild(0).transform.localPosition	= new Vector3(mDinamicPos, transform.GetChild(0).localPosition.y,transform.GetChild(0).localPosition.z);
					}
		if (mDinamicPos > mChildRev2 && mDinamicPos < mChild2)
					{		 
						gameObject.transform.GetChild(1).transform.localPosition	= new Vector3(mPos, transform.GetChild(1).localPosition.y,transform.GetChild(1).localPosition.z);
					}
				                                                        
	}
}
