/*
 * Selects this object the first time a tracked touch in the tap state lands on it, and registers
 * it once with UtopiaMain. A box collider is added when none exists so the raycast can hit the
 * object; mIsSelected is never cleared here, so later taps are ignored.
 */
using UnityEngine;

public class UtopiaTouchTapToSelectObject : MonoBehaviour
{
	private bool mIsSelected;
	
	// Use this for initialization
	void Start ()
	{
		mIsSelected = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		UtopiaInputManager inputManager = GameObject.Find("Main").GetComponent<UtopiaMain>().GetInputManager();
		
		for (int i = 0; i < inputManager.GetNumOfCurrentTouchIndex(); i++)
		{
			if (inputManager.GetTouchData(i).GetTouchStatus() == UtopiaTouchStatus.TOUCH_STATUS_TAP
			&& !mIsSelected)
			{
				Ray ray = Camera.main.ScreenPointToRay(inputManager.GetTouchData(i).GetLatestPos());
				
				if (this.collider == null)
					this.gameObject.AddComponent(typeof(BoxCollider));

                RaycastHit hit;

                if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == this.gameObject)
                {
                	mIsSelected = true;
                	GameObject.Find("Main").GetComponent<UtopiaMain>().AddSelectedObject(this.gameObject);
                }
			}
		}
	}
}
