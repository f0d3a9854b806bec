/*
 * Shows the user's bets for one match in three lists, loaded with the kinds apprequests,
 * viewwaiting and viewongoing. Start reads the user and match ids from PlayerPrefs, hides the
 * three containers and starts one Requests load per list. Update turns each finished reply into
 * prefab rows under that container's Tween child, filling labels by child name and stacking rows
 * downward from y 130. A container whose Tween has no rows is hidden, and the unavailable label is
 * hidden the first time any list shows.
 */
using UnityEngine;
using SoccerData;

public class MainSchedule_BetStat : MonoBehaviour {

    /// <summary>
    /// Row counts of the last reply for each list; each one sizes the matching row array.
    /// </summary>
    int mMaxRequestBet, mMaxWaitingBet, mMaxOnGoingBet;
    GameObject[] mBettingRequestItem,mBettingWaitingItem, mBettingOnGoingItem;
    /// <summary>
    /// The three containers start hidden in Start and are shown only when their list has rows;
    /// mLabelUnavailable is the message hidden once any of them shows.
    /// </summary>
    GameObject mRequestContainer, mWaitingContainer, mOnGoingBetContainer, mLabelUnavailable;
    UILabel mName;
    /// <summary>
    /// Lets the unavailable label be hidden only the first time a container is active; nothing in
    /// this class shows it again.
    /// </summary>
    bool OnceUpdate = true;
    int mIndexBetStat;

    /// <summary>
    /// One Requests component per list, added to this object in Start; a field stays null if an
    /// earlier init reported an error.
    /// </summary>
    private Requests incomingRequests ,waitingRequests,ongoingRequests;
    private string errMessage;
    private string userid;
    private string matchid;
    /// <summary>
    /// Setting this true from outside makes the next Update drop the ongoing rows and reload that
    /// list; Update clears it again.
    /// </summary>
    public bool mOkFoWUpdate;

    // Use this for initialization
    void Start () {

    // Schedules_Content writes matchid to PlayerPrefs before it switches to the head-to-head
    // scene.
    userid = PlayerPrefs.GetString("userid");
    matchid = PlayerPrefs.GetString("matchid");

    mRequestContainer = GameObject.Find("Bet_1request");
    // Each container is found while still active, since GameObject.Find does not return inactive
    // objects, and only then hidden until its list has rows.
    mRequestContainer.SetActive(false);
    mWaitingContainer = GameObject.Find("Bet_2waiting");
    mWaitingContainer.SetActive(false);
    mOnGoingBetContainer = GameObject.Find("Bet_3ongoing");
    mOnGoingBetContainer.SetActive(false);
    mLabelUnavailable =  GameObject.Find("LabelifBetStatUnavailable");

    //approved inserted requests from other end
    incomingRequests = gameObject.AddComponent("Requests") as Requests;
    // All three inits share errMessage by ref; the first non-empty message ends Start, so the
    // lists after it are never created.
    incomingRequests.init(userid, matchid, "apprequests", ref errMessage);
    if (!string.IsNullOrEmpty(errMessage)) return;

    //request initiated by self
    waitingRequests = gameObject.AddComponent("Requests") as Requests;
    waitingRequests.init(userid, matchid, "viewwaiting", ref errMessage);
    if (!string.IsNullOrEmpty(errMessage)) return;

    //ongoingbet
    ongoingRequests= gameObject.AddComponent("Requests") as Requests;
    ongoingRequests.init(userid, matchid, "viewongoing", ref errMessage);
    if (!string.IsNullOrEmpty(errMessage)) return;
}
	
 void Update () {

    // Vertical position of the next row, set to 130 at the start of each list and lowered by 100
    // per row.
    float mOffsetY = 0f;
    if(mOkFoWUpdate)
    {
    if(mOnGoingBetContainer.activeSelf)
    {
      // Only the ongoing rows are removed before a reload; Destroy takes effect at the end of the
      // frame, so these children still count in the child check further down during this Update.
      foreach(Transform childTween in mOnGoingBetContainer.transform.FindChild("Tween"))
      {
        Destroy(childTween.gameObject);
      }
    }

  // The user id is read again here, while matchid keeps the value read in Start.
  userid = PlayerPrefs.GetString("userid");
  ongoingRequests.init(userid, matchid, "viewongoing", ref errMessage);
  mOkFoWUpdate = false;
  }
	// Each list is built once per reply: isDone is true only once, when the reply is parsed.
	if(incomingRequests &&	incomingRequests.isDone ())
		{
		print("Panjang Data On Request: "+incomingRequests.getSize().ToString());
		mMaxRequestBet = incomingRequests.getSize ();
        mBettingRequestItem = new GameObject[mMaxRequestBet];
        // The container is hidden before the rebuild and shown again only if the reply has rows.
        mRequestContainer.SetActive(false);
        mIndexBetStat = 1;
                  //Activate Container Bet_1request
        if(mMaxRequestBet > 0){
          mRequestContainer.SetActive(true);
          // Rows go at y 130, 30, -70 and so on: with three rows the last sits at -70 and the
          // offset ends at -170.
          mOffsetY = 130.0f;
          for (int i=0; i< mMaxRequestBet; i++) {
            Request request = incomingRequests.getElementOf(i);
            // Each row is a new instance of the request prefab loaded from a Resources path.
            mBettingRequestItem[i] = (GameObject)Instantiate(Resources.Load("Schedules/PrefabSchedule_BetStat_item"));
            // Assigning transform.parent keeps the world transform, so scale and position are set
            // in local terms after the labels are filled.
            mBettingRequestItem[i].transform.parent = mRequestContainer.transform.FindChild("Tween").transform;
            MainSchedule_BetStatContent script = mBettingRequestItem[i].GetComponent<MainSchedule_BetStatContent>();
            // Request and waiting rows get the bet id, which the row's accept, reject and cancel
            // handlers send to the server.
            script.setRequestId("" + request.getBetid());
            // Only direct children are checked, by exact name; a named child without a UILabel
            // keeps the text the prefab had.
            foreach(Transform childItem in mBettingRequestItem[i].transform)
            {
                  if(childItem.name == "Label Bet_Name")
                  {
                    UILabel numberLabel = childItem.GetComponent<UILabel>();
                    if(numberLabel != null)
                    {
                        numberLabel.text = ("Vs " + request.getToUserLabel());
                    }
                  } //End of if
                  if(childItem.name =="Label BetValue"){
                    UILabel numberLabel = childItem.GetComponent<UILabel>();
                    if(numberLabel != null)
                    {
                        // The choice is followed by the handicap in brackets, so choice A with
                        // handicap -1 shows "A (-1)".
                        numberLabel.text = (request.getChoice() + " (" + request.getHandicap() + ")");
                    }
                  } //End of if
                  if(childItem.name =="Label_BetType")
                  {
                    UILabel numberLabel = childItem.GetComponent<UILabel>();
                    if(numberLabel != null)
                    {
                      numberLabel.text = (request.getBetLabel());

                    }
                  }//End of if

                  if(childItem.name =="Label Bet_Coin")
                  {
                    UILabel numberLabel = childItem.GetComponent<UILabel>();
                    if(numberLabel != null)
                    {
                      numberLabel.text = (request.getCoins().ToString());
                    }
                  }//End of if
                  // Request rows keep their three buttons but move them to y -180, at x 180 for
                  // Counter, 120 for Reject and 150 for Accept.
                  if(childItem.name == "Counter Button")
                  {
                    childItem.transform.localPosition = new Vector3 (180, -180, 2);

                  }//End of if
                  if(childItem.name == "Reject Button")
                  {
                    childItem.transform.localPosition = new Vector3 (120,-180,2);
                  }//End of if
                  if(childItem.name == "Accept Button")
                  {
                    childItem.transform.localPosition = new Vector3 (150,-180,2);
                  }//End of if
                }//End of Foreach
                mBettingRequestItem[i].transform.localScale = new Vector3(1, 1, 1);
                mBettingRequestItem[i].transform.localPosition = new Vector3 (200, mOffsetY, -1);
                mOffsetY  -= 100.0f;
		          }//End of For
            }// End of if
            print("Masuk Betting Request");
            // A reply with zero rows leaves the container hidden from the step above; this check
            // also hides it whenever its Tween holds no children after the loop.
            if(mRequestContainer.transform.FindChild("Tween").GetChildCount() <=0)
            {
              mRequestContainer.SetActive(false);
            }
		}
		// Waiting rows are built like request rows but from the waiting prefab, and this container
		// is not hidden before the rebuild.
		if (waitingRequests && waitingRequests.isDone ()) {

            print("Panjang Data On Waiting: "+waitingRequests.getSize().ToString());
            mMaxWaitingBet = waitingRequests.getSize();
            mBettingWaitingItem = new GameObject[mMaxWaitingBet];
            if(mMaxWaitingBet > 0){
              mWaitingContainer.SetActive(true);
              mOffsetY = 130.0f;
              for (int i=0; i< mMaxWaitingBet; i++) {
                Request request = waitingRequests.getElementOf(i);
                mBettingWaitingItem[i] = (GameObject)Instantiate(Resources.Load("Schedules/PrefabSchedule_BetStat_Waiting"));
                mBettingWaitingItem[i].transform.parent = mWaitingContainer.transform.FindChild("Tween").transform;
                mBettingWaitingItem[i].GetComponent<MainSchedule_BetStatContent>().setRequestId("" + request.getBetid());
                foreach(Transform childItem in mBettingWaitingItem[i].transform)
                {
                      if(childItem.name == "Label Bet_Name")
                      {
                        UILabel numberLabel = childItem.GetComponent<UILabel>();
                        if(numberLabel != null)
                        {
                          numberLabel.text = ("Vs " + request.getToUserLabel());
                        }
                      } //End of if
                      if(childItem.name =="Label BetValue"){
                        UILabel numberLabel = childItem.GetComponent<UILabel>();
                        if(numberLabel != null)
                        {
                            numberLabel.text = (request.getChoice() + " (" + request.getHandicap() + ")");
                        }
                      } //End of if
                      if(childItem.name =="Label_BetType")
                      {
                        UILabel numberLabel = childItem.GetComponent<UILabel>();
                        if(numberLabel != null)
                        {
                          numberLabel.text = (request.getBetLabel());

                        }
                      }//End of if

                      if(childItem.name =="Label Bet_Coin")
                      {
                        UILabel numberLabel = childItem.GetComponent<UILabel>();
                        if(numberLabel != null)
                        {
                          numberLabel.text = (request.getCoins().ToString());
                        }
                      }//End of if
                      // Waiting rows hide all three action buttons instead of moving them.
                      if(childItem.name == "Counter Button" || childItem.name == "Reject Button" || childItem.name == "Accept Button")
                      {
                          childItem.gameObject.SetActive(false);

                      }//End of if
                    }//End of Foreach
                mBettingWaitingItem[i].transform.localScale = new Vector3(1, 1, 1);
                mBettingWaitingItem[i].transform.localPosition = new Vector3 (200, mOffsetY, -1);
				print(mOffsetY);
                mOffsetY  -= 100.0f;

		          }//End of For
            }// End of if
            if(mWaitingContainer.transform.FindChild("Tween").GetChildCount() <=0)
            {
              mWaitingContainer.SetActive(false);
            }
		}//End of waitingRequests
		// Ongoing rows use their own prefab and are given no bet id.
		if (ongoingRequests && ongoingRequests.isDone ()) {

            print("Panjang Data On Going: "+ongoingRequests.getSize().ToString());
            mMaxOnGoingBet = ongoingRequests.getSize();
            mBettingOnGoingItem = new GameObject[mMaxOnGoingBet];
            if(mMaxOnGoingBet > 0){
              mOnGoingBetContainer.SetActive(true);
              mOffsetY = 130.0f;
              for (int i=0; i< mMaxOnGoingBet; i++) {
                Request request = ongoingRequests.getElementOf(i);
                print("ongoing data ada");
                mBettingOnGoingItem[i] = (GameObject)Instantiate(Resources.Load("Schedules/PrefabSchedule_BetStat_OnGoing"));
                mBettingOnGoingItem[i].transform.parent = mOnGoingBetContainer.transform.FindChild("Tween").transform;
                foreach(Transform childItem in mBettingOnGoingItem[i].transform)
                {
                      if(childItem.name == "Label Bet_Name")
                      {
                        UILabel numberLabel = childItem.GetComponent<UILabel>();
                        if(numberLabel != null)
                        {
                          numberLabel.text = ("Vs " + request.getToUserLabel());
                        }
                      } //End of if
                      if(childItem.name =="Label BetValue"){
                        UILabel numberLabel = childItem.GetComponent<UILabel>();
                        if(numberLabel != null)
                        {
                            // Ongoing rows show the choice alone, without the handicap.
                            numberLabel.text = (request.getChoice());
                        }
                      } //End of if
                      if(childItem.name =="Label_BetType")
                      {
                        UILabel numberLabel = childItem.GetComponent<UILabel>();
                        if(numberLabel != null)
                        {
                          numberLabel.text = (request.getBetLabel());

                        }
                      }//End of if

                      if(childItem.name =="Label Bet_Coin")
                      {
                        UILabel numberLabel = childItem.GetComponent<UILabel>();
                        // Payout is coins times the odd, e.g. 50 coins at odd 1.8 shows 90.
                        int mTotalCoins = (int)(request.getCoins() * request.getOdd ()); 
                        // The cast to int drops any fraction, so 33 coins at odd 1.5 shows 49
                        // rather than 49.5.
                        if(numberLabel != null)
                        {
                          numberLabel.text = (mTotalCoins.ToString());
                        }
                      }//End of if
                      if(childItem.name == "Counter Button" || childItem.name == "Reject Button" || childItem.name == "Accept Button")
                      {
                          childItem.gameObject.SetActive(false);
                      }//End of if
                    }//End of Foreach
                mBettingOnGoingItem[i].transform.localScale = new Vector3(1, 1, 1);
                mBettingOnGoingItem[i].transform.localPosition = new Vector3 (200, mOffsetY, -1);
                mOffsetY  -= 100.0f;

		          }//End of For
            }// End of if
            if(mOnGoingBetContainer.transform.FindChild("Tween").GetChildCount() <=0)
            {
              mOnGoingBetContainer.SetActive(false);
            }
		}//End of ongoingRequests
		// Any one active container is enough to hide the unavailable label; OnceUpdate stops this
		// from running again.
		if((OnceUpdate && mOnGoingBetContainer.activeSelf) || (OnceUpdate && mWaitingContainer.activeSelf) || (OnceUpdate && mRequestContainer.activeSelf))
		   {
			   mLabelUnavailable.SetActive(false);
			   OnceUpdate = false;
		   }//End of if
	}//End of Update

			private void onClick()
			{
			}
}
