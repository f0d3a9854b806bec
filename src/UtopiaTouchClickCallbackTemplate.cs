using UnityEngine;

/// <summary>
/// Follows the selection edges of UtopiaTouchClick on the same object, which must be present.
/// </summary>
public class UtopiaTouchClickCallbackTemplate : MonoBehaviour
{
	private bool mHasStarted;
	
	// Use this for initialization
	void Start ()
	{
		mHasStarted = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// mHasStarted goes true on the frame selection begins and false on the frame it ends.
		if (!mHasStarted && this.GetComponent<UtopiaTouchClick>().IsSelected())
		{
			mHasStarted = true;
		}
		else if (mHasStarted && !this.GetComponent<UtopiaTouchClick>().IsSelected())
		{
			mHasStarted = false;
		}
	}
}
