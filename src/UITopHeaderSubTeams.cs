/*
 * Moves the header's children sideways to follow a horizontal draggable panel, each child only
 * while the panel's x lies in its own open range.
 */
using UnityEngine;

public class UITopHeaderSubTeams : MonoBehaviour {

	#region vars

	float mChild1 = 400f;
	float mChildRev1 = -400f;
	
	float mChild2 = -300f;
	float mChildRev2 = -1200f;
	
	float mChild3 = -1000f;
	float mChildRev3 = -1600f;

	int mMaxChild;

	float mPos;
	float mPos2;
	float mDinamicPos;

	float mTargetChildPosX;
	float mTargetChildPosX2;
	
	public UIDraggablePanel TargetPanel;
	#endregion
	
	void Start () {

		mMaxChild = gameObject.transform.GetChildCount();
		// Requires the panel to have at least two children at Start.
		mTargetChildPosX = TargetPanel.transform.GetChild (1).localPosition.x;

	}
	
	void Update () {

		mDinamicPos = TargetPanel.transform.localPosition.x;
		// Simplifies to panel x plus the cached child x: with panel x -500 and child x 800, the
		// second child goes to 300.
		mPos = (mDinamicPos * -1f - mTargetChildPosX) * -1f;

		if(mDinamicPos > mChildRev1 && mDinamicPos < mChild1){
			gameObject.transform.GetChild(0).transform.localPosition = new Vector3(mDinamicPos, this.transform.GetChild(0).localPosition.y, this.transform.GetChild(0).localPosition.z);
		}	

		if(mDinamicPos > mChildRev2 && mDinamicPos < mChild2){
			gameObject.transform.GetChild(1).transform.localPosition = new Vector3(mPos, this.transform.GetChild(1).localPosition.y, this.transform.GetChild(1).localPosition.z);
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
		}
	}
}
