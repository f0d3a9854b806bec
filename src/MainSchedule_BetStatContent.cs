using UnityEngine;
using SoccerData;

/// <summary>
/// Holds the bet id for one row and sends the server action for that bet when its buttons are used.
/// </summary>
public class MainSchedule_BetStatContent : MonoBehaviour {

    private string mRequestId;
	private AppRequest mAppRequest;

    public string getRequestId()
    {
        return mRequestId;
    }

    public void setRequestId(string requestId)
    {
        mRequestId = requestId;
    }

	// Use this for initialization
	void Start () {
		// Added in Start, so Clicked or OnSelectionChange before the first frame would find
		// mAppRequest null.
		mAppRequest = gameObject.AddComponent("AppRequest") as AppRequest;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Cancels a waiting bet and removes the row at once, unless the request could not be sent.
	/// </summary>
	private void Clicked()
	{
        //Cancel Betting
		string errMessage=string.Empty;
        print("Cancel Betting ID " +mRequestId);
		mAppRequest.cancelBetWaiting(mRequestId, ref errMessage);
		if(string.IsNullOrEmpty(errMessage))
			GameObject.Destroy(this.gameObject);
	}
	/// <summary>
	/// val is the selected option text; "Counter" only prints, with no server call.
	/// </summary>
	private void OnSelectionChange(string val)
	{
		string errMessage=string.Empty;
		switch (val) {
		    case "Accept":
                print("Clicked");
                mAppRequest.acceptBetRequest(mRequestId,ref errMessage);
			break;
		    case "Reject":
                    print("Reject");
                mAppRequest.rejectBetRequest(mRequestId,ref errMessage);
			break;
		    case "Counter":
                print("Counter");
			break;
		}
	}


}
