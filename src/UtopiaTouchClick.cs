/*
 * Marks this object as selected while a tracked touch that hits its collider is in the tap or
 * double-tap state, and remembers that touch's finger. Each frame it reads the input manager's
 * tracked touches and raycasts from each one's latest position. After the loop it clears the
 * selection once the remembered finger is no longer tracked.
 */
using UnityEngine;

public class UtopiaTouchClick : MonoBehaviour
{
	private bool mIsSelected;
	private int mSelectedFingerId;
	
	public bool IsSelected() { return mIsSelected; }
	
	// Use this for initialization
	void Start ()
	{
		mIsSelected = false;
		mSelectedFingerId = -1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		UtopiaInputManager inputManager = GameObject.Find("Main").GetComponent<UtopiaMain>().GetInputManager();
		
		bool foundSelectedId = false;

		for (int i = 0; i < inputManager.GetNumOfCurrentTouchIndex(); i++)
		{
			// ray hit test
			bool isHit = false;
		
			if (this.gameObject.collider != null)
			{
				Ray ray = Camera.main.ScreenPointToRay(inputManager.GetTouchData(i).GetLatestPos());
                RaycastHit hit;
                
                if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == this.gameObject)
                	isHit = true;
			}
			
			if (!mIsSelected && isHit)
			{
				if (inputManager.GetTouchData(i).GetTouchStatus() == UtopiaTouchStatus.TOUCH_STATUS_TAP
				|| inputManager.GetTouchData(i).GetTouchStatus() == UtopiaTouchStatus.TOUCH_STATUS_DOUBLE_TAP)
				{
					mIsSelected = true;
					mSelectedFingerId = inputManager.GetTouchData(i).GetFingerId();
					Debug.Log("select : " + inputManager.GetTouchData(i).GetTouchStatus());
				}
			}
			
			// Any tracked touch, not only the selected finger, whose status is neither tap nor
			// double tap clears the selection. A touch is a tap only on its second and third
			// tracked frames, so the selection lasts only briefly.
			if (mIsSelected && inputManager.GetTouchData(i).GetTouchStatus() != UtopiaTouchStatus.TOUCH_STATUS_TAP
			&& inputManager.GetTouchData(i).GetTouchStatus() != UtopiaTouchStatus.TOUCH_STATUS_DOUBLE_TAP)
			{
				mIsSelected = false;
				mSelectedFingerId = -1;
				Debug.Log("deselect : " + inputManager.GetTouchData(i).GetTouchStatus());
			}
			
			if (mSelectedFingerId != -1 && inputManager.GetTouchData(i).GetFingerId() == mSelectedFingerId)
			{
				foundSelectedId = true;
			}
		}
		
		if (mIsSelected && !foundSelectedId)
		{
			mIsSelected = false;
			mSelectedFingerId = -1;
			Debug.Log("deselect : ");
		}
	}
}
