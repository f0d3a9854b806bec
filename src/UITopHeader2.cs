/*
 * Drives six header children from the horizontal scroll of TargetPanel. Start parks header
 * children 1 to 5 at x 400, caches the x of each panel child after the first, and sets one
 * (mChildRev, mChild) window per header child. On each frame, Update places every header child
 * whose window contains the panel x, then takes the first matching window in a fixed order to
 * decide which children are active. It needs at least six header children and at least as many
 * panel children as header children.
 */
using UnityEngine;

public class UITopHeader2 : MonoBehaviour {
	
	private int mMaxChild; 	
	private float[] mChild; 	
	private float[] mChildRev;
	private float mPos;
	private float[] mDinamicPos;
	private float[] mTargetChildPosX;
	public UIDraggablePanel TargetPanel;
	

	// Use this for initialization
	void Start () {
		mMaxChild = gameObject.transform.GetChildCount();
		// One slot fewer than there are header children: slot i holds the x of panel child i+1.
		mTargetChildPosX = new float[mMaxChild-1];
		
		// Children 1 to 5 all take x 400 together with child 2's y and z.
		gameObject.transform.GetChild(2).transform.localPosition	= new Vector3(400, transform.GetChild(2).localPosition.y,transform.GetChild(2).localPosition.z);
		gameObject.transform.GetChild(1).transform.localPosition	= new Vector3(400, transform.GetChild(2).localPosition.y,transform.GetChild(2).localPosition.z);
		gameObject.transform.GetChild(3).transform.localPosition	= new Vector3(400, transform.GetChild(2).localPosition.y,transform.GetChild(2).localPosition.z);
		gameObject.transform.GetChild(4).transform.localPosition	= new Vector3(400, transform.GetChild(2).localPosition.y,transform.GetChild(2).localPosition.z);
		gameObject.transform.GetChild(5).transform.localPosition	= new Vector3(400, transform.GetChild(2).localPosition.y,transform.GetChild(2).localPosition.z);
		
		for (int i = 1; i < mMaxChild; i++) {
			mTargetChildPosX[i-1] = TargetPanel.transform.GetChild(i).localPosition.x;
		}
		
		mChild = new float[mMaxChild];
		mChildRev = new float[mMaxChild];
		mDinamicPos = new float[mMaxChild];
		
		// Windows by header child index: 0 is (-400,400), 2 is (-1200,-400), 5 is (-2000,-1000), 3
		// is (-2600,-1800), 1 is (-3400,-2600) and 4 is (-3800,-3400). Index order differs from
		// scroll order.
		mChild[0] 	=  400;
		mChildRev[0]=  -400     ;
		mChild[2] 	=  -400   ;
		mChildRev[2]=  -1200   ;	
		mChild[5] 	=  -1000   ;
		mChildRev[5]=  -2000   ;
		mChild[3] 	=  -1800   ;
		mChildRev[3]=  -2600   ;
		mChild[1] 	=  -2600   ;
		mChildRev[1]=  -3400  ;
		mChild[4] 	=  -3400  ;
		mChildRev[4]=  -3800   ;	
	}
	
	// Update is called once per frame
	void Update () {
		mPos = TargetPanel.transform.localPosition.x;
		
		
		
		for (int i = 0; i < mMaxChild; i++) {
			
			if (i < mMaxChild-1) {
				// Panel x plus the cached x of panel child i+1. For example, a panel x of -1500
				// and a child x of 1280 give -220.
				mDinamicPos[i] = (((mPos * -1) - mTargetChildPosX[i]) * -1);
			}
			
			if (i == 0) {
				if (mPos > mChildRev[i] && mPos < mChild[i]) {
				gameObject.transform.GetChild(i).transform.localPosition	= new Vector3(mPos, transform.GetChild(i).localPosition.y,transform.GetChild(i).localPosition.z);
				}
			}
			else {
				if (mPos > mChildRev[i] && mPos < mChild[i])
					{
						// Child i uses slot i-1, which holds the offset of panel child i.
						gameObject.transform.GetChild(i).transform.localPosition	= new Vector3(mDinamicPos[i-1], transform.GetChild(i).localPosition.y,transform.GetChild(i).localPosition.z);                                                 	
					}	
			}
		}
		
		// Child 1 is placed again after the loop, this time from panel child 2's x plus 2200. Its
		// window test matches the loop's test, so this placement is the one kept. Next frame, slot
		// 1 is recomputed at i=1 before child 2 reads it.
		mDinamicPos[1] = (((mPos * -1) - mTargetChildPosX[1]) * -1) + 2200;
		if (mPos > mChildRev[1] && mPos < mChild[1])
			{
				gameObject.transform.GetChild(1).transform.localPosition	= new Vector3(mDinamicPos[1], transform.GetChild(1).localPosition.y,transform.GetChild(1).localPosition.z);                                                 	
			}	
		
		
		// With else-if, the first matching window wins. Windows 2 and 5 overlap from -1200 to
		// -1000, so -1100 takes the window-2 branch. At a shared edge such as exactly -400 no
		// branch matches, and active states stay as they were.
		if (mPos > mChildRev[0] && mPos < mChild[0])
					{	 
						gameObject.transform.GetChild(3).gameObject.SetActive(false);
						gameObject.transform.GetChild(4).gameObject.SetActive(false);
						gameObject.transform.GetChild(5).gameObject.SetActive(false);
						gameObject.transform.GetChild(1).gameObject.SetActive(false);
						gameObject.transform.GetChild(0).gameObject.SetActive(true);
						gameObject.transform.GetChild(2).gameObject.SetActive(true);
					}
		else if (mPos > mChildRev[2] && mPos < mChild[2])
					{
						gameObject.transform.GetChild(3).gameObject.SetActive(false);
						gameObject.transform.GetChild(4).gameObject.SetActive(false);
						gameObject.transform.GetChild(1).gameObject.SetActive(false);
						gameObject.transform.GetChild(5).gameObject.SetActive(true);
						gameObject.transform.GetChild(0).gameObject.SetActive(true);
						gameObject.transform.GetChild(2).gameObject.SetActive(true);
					}	
					
		else if (mPos > mChildRev[5] && mPos < mChild[5])
					{
						gameObject.transform.GetChild(0).gameObject.SetActive(false);
						gameObject.transform.GetChild(4).gameObject.SetActive(false);
						gameObject.transform.GetChild(1).gameObject.SetActive(false);
						gameObject.transform.GetChild(5).gameObject.SetActive(true);
						gameObject.transform.GetChild(3).gameObject.SetActive(true);
						gameObject.transform.GetChild(2).gameObject.SetActive(true);
					}			
		else if (mPos > mChildRev[3] && mPos < mChild[3])
					{
						gameObject.transform.GetChild(0).gameObject.SetActive(false);
						gameObject.transform.GetChild(4).gameObject.SetActive(false);
						gameObject.transform.GetChild(2).gameObject.SetActive(false);
						gameObject.transform.GetChild(5).gameObject.SetActive(true);
						gameObject.transform.GetChild(3).gameObject.SetActive(true);
						gameObject.transform.GetChild(1).gameObject.SetActive(true);
					}
					
		else if (mPos > mChildRev[1] && mPos < mChild[1])
					{
						gameObject.transform.GetChild(0).gameObject.SetActive(false);
						gameObject.transform.GetChild(5).gameObject.SetActive(false);
						gameObject.transform.GetChild(2).gameObject.SetActive(false);
						gameObject.transform.GetChild(4).gameObject.SetActive(true);
						gameObject.transform.GetChild(3).gameObject.SetActive(true);
						gameObject.transform.GetChild(1).gameObject.SetActive(true);
					}
					
		else if (mPos > mChildRev[4] && mPos < mChild[4])
					{
						gameObject.transform.GetChild(0).gameObject.SetActive(false);
						gameObject.transform.GetChild(5).gameObject.SetActive(false);
						gameObject.transform.GetChild(2).gameObject.SetActive(false);
						gameObject.transform.GetChild(4).gameObject.SetActive(true);
						gameObject.transform.GetChild(3).gameObject.SetActive(false);
						gameObject.transform.GetChild(1).gameObject.SetActive(true);
					}	
	}
	
	
}
