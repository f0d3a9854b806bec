/*
 * Shows today's football fixtures as a list under this object and keeps the coin count current.
 * Start sends a Matches request for the current Unix time and adds a Profile component, and Update
 * polls both every frame. The first finished Matches reply builds one header per league with one
 * row per match under it. Later replies, requested when Main raises mReadyforUpdate, only rewrite
 * the text of those rows. Update also shares done flags with the yesterday and tomorrow schedule
 * components and clears all of them, plus Main's flag, once all three views have refreshed.
 */
using UnityEngine;
using System;
using SoccerData;

public class MainSchedule : MonoBehaviour {

	private int mMaxLeagueToday;    //Count of League
	/// <summary>
	/// Reused: during the build it first holds the total match count, then each league's own count
	/// inside the per-league loops.
	/// </summary>
	private int mMaxMatchContain;  //Max Contain in storage

	/// <summary>
	/// Computed once in Start. The refresh request in Update sends this same value again rather
	/// than the current time.
	/// </summary>
	private int mnUnixTime;       //Unix Time : count time from Strat Time (1 Jan 1970)
	private int mnReqType;       //Request Type

	/// <summary>
	/// Indexed by a match's position within its league (Con), not by the flat match index.
	/// </summary>
	private GameObject[] mMatchMainSchedule;    //storage all match Today !!!
	private GameObject[] mLeagueTab;           //storage all league today

    private bool mIsInitialized = false;     //if this start to play

    [HideInInspector]
    public bool mDoneUpdatingTodayMatch = false;

	/// <summary>
	/// Receives any error text from Matches.init, which takes it by ref.
	/// </summary>
	public string errMessage;    //error message memory

	public Matches matches;     //Matches Class
	private Profile mProfile;  //Profile Class

	private Main mMain;               //Class Main
	private MainScheduleTomorrow mTomMatch;  //Class Tomorrow Match
	private MainScheduleYesterday mYesMatch;  //Class Yesterday Match


	public bool isReallyDone;     //Flag check when process is done

	/// <summary>
	/// Looks up the sibling schedules and Main by object name, so those objects must exist in the
	/// scene when Start runs. It then sends the first request for today's matches.
	/// </summary>
	void Start ()
	{
		mTomMatch = GameObject.Find("Table_MatchesTomorrow").GetComponent<MainScheduleTomorrow>();
		mYesMatch = GameObject.Find("Table_Matches_Yesterday").GetComponent<MainScheduleYesterday>();

		mDoneUpdatingTodayMatch = false;

        mMain = GameObject.Find("Anchor").GetComponent<Main>();

		// Added by name. Update only polls isDone and getCoin on it.
		mProfile = (Profile)gameObject.AddComponent("Profile");


		//check date today
		TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
		// Convert.ToInt32 rounds the fractional seconds to the nearest whole number.
		mnUnixTime = Convert.ToInt32(t.TotalSeconds);
		//*******************************

		mnReqType = 0;

		matches = (Matches)gameObject.AddComponent("Matches");
        // The request type is 0 and the second argument is empty. The reply is read later through
        // isDone and the get methods, not returned here.
        matches.init("MATCHESTIME", string.Empty, mnUnixTime, mnReqType, ref errMessage);

        if (!string.IsNullOrEmpty(errMessage)) {
			return;
		}
    }

	
	/// <summary>
	/// Runs its steps in a fixed order every frame: send a refresh request, rewrite existing rows,
	/// reset the shared refresh flags, show coins, then build rows on the first reply. The child
	/// count decides between rewriting and building, so building happens only while this object has
	/// no children.
	/// </summary>
	void Update () 
	{
        // Main's mReadyforUpdate stays raised until the reset block clears it. Without the local
        // done flag, this test would pass on every frame.
        if(mMain.mReadyforUpdate && !mDoneUpdatingTodayMatch)  //Update Match Today
        {
            Debug.Log("Update TODAY");

            matches.init("MATCHESTIME", string.Empty, mnUnixTime, mnReqType, ref errMessage);

		    // Set at once so a refresh request is sent only once. The flag is cleared only by the
		    // reset block below.
		    mDoneUpdatingTodayMatch = true;
        }

        // Once the new reply is in, the rows the build step made are rewritten from it.
        if (transform.childCount > 0 && matches.isDone())
        {
            mMaxLeagueToday = matches.getLeagueCount();

            // count is the flat index into matches and moves across all leagues, while Lea and Con
            // address the row objects. The reply's league order and per-league counts must line up
            // with the rows built earlier.
            int count = 0;

            for (int Lea = 0; Lea < mMaxLeagueToday; Lea++)
            {
                mMaxMatchContain = matches.getCountContentLeague()[Lea];
                for (int Con = 0; Con < mMaxMatchContain; Con++)
                {
                    // Follows League{n}/Tween/Match{m}, the names the build step gives. Each child
                    // is tested against every label name, so child order does not matter.
                    foreach (Transform child in transform.FindChild("League" + (Lea + 1)).transform.FindChild("Tween").transform.FindChild("Match" + (Con + 1)).transform)
                    {
                        if (child.gameObject.name == "Label_TeamA")
                        {
                            UILabel TA = child.gameObject.GetComponent<UILabel>();
                            if (TA != null)
                            {
                                TA.text = matches.getElementOf(count).getHometeam();
                            }
                        }
                        if (child.gameObject.name == "Label_Score_TeamA")
                        {
                            UILabel ScoreTA = child.gameObject.GetComponent<UILabel>();
                            if (ScoreTA != null)
                            {
                                int homeScore = matches.getElementOf(count).getHomeScore();
                                // The score is blanked when the status is empty, Abandoned, Not
                                // started or Canceled. Any other status, such as Finished, shows
                                // the number. The comparisons are exact and case-sensitive.
                                if (string.IsNullOrEmpty(matches.getElementOf(count).getTimeFixture())
                                    || string.Compare(matches.getElementOf(count).getTimeFixture(), "Abandoned") == 0
                                    || string.Compare(matches.getElementOf(count).getTimeFixture(), "Not started") == 0
                                    || string.Compare(matches.getElementOf(count).getTimeFixture(), "Canceled") == 0)
                                {
                                    ScoreTA.text = string.Empty;
                                }
                                else
                                {
                                    ScoreTA.text = homeScore.ToString();
                                }
                            }
                        }
                        if (child.gameObject.name == "Label_TeamB")
                        {
                            UILabel TB = child.gameObject.GetComponent<UILabel>();
                            if (TB != null)
                            {
                                TB.text = matches.getElementOf(count).getAwayteam();
                            }
                        }
                        if (child.gameObject.name == "Label_Score_TeamB")
                        {
                            UILabel ScoreTB = child.gameObject.GetComponent<UILabel>();
                            if (ScoreTB != null)
                            {
                                int awayScore = matches.getElementOf(count).getAwayScore();
                                if (string.IsNullOrEmpty(matches.getElementOf(count).getTimeFixture())
                                   || string.Compare(matches.getElementOf(count).getTimeFixture(), "Abandoned") == 0
                                   || string.Compare(matches.getElementOf(count).getTimeFixture(), "Not started") == 0
                                   || string.Compare(matches.getElementOf(count).getTimeFixture(), "Canceled") == 0)
                                {
                                    ScoreTB.text = string.Empty;
                                }
                                else
                                {
                                    ScoreTB.text = awayScore.ToString();
                                }
                            }
                        }
                        if (child.gameObject.name == "Label_Time")
                        {
                            UILabel Time = child.gameObject.GetComponent<UILabel>();
                            if (Time != null)
                            {
                                // Maps status to time text. An empty status shows the 24-hour
                                // kickoff time, Finished shows FT, Abandoned ABD, Not started NS
                                // and Canceled CX. Any other status falls back to the kickoff
                                // time.
                                if (string.IsNullOrEmpty(matches.getElementOf(count).getTimeFixture()))
                                {
                                    Time.text = matches.getElementOf(count).getDateTime().ToString("HH:mm");
                                }
                                else if (string.Compare(matches.getElementOf(count).getTimeFixture(), "Finished") == 0)
                                {
                                    Time.text = "FT";
                                }
                                else if (string.Compare(matches.getElementOf(count).getTimeFixture(), "Abandoned") == 0)
                                {
                                    Time.text = "ABD";
                                }
                                else if (string.Compare(matches.getElementOf(count).getTimeFixture(), "Not started") == 0)
                                {
                                    Time.text = "NS";
                                }
                                else if (string.Compare(matches.getElementOf(count).getTimeFixture(), "Canceled") == 0)
                                {
                                    Time.text = "CX";
                                }
                                else
                                {
                                    Time.text = matches.getElementOf(count).getDateTime().ToString("HH:mm");
                                }
                                
                            }
                        }
                    }
                    // Advanced once per match row, so the flat index stays in step with Lea and
                    // Con.
                    count++;  //increaseCountMatch
                }
            }
        }

        // All three views must report done before anything is cleared. Clearing Main's flag
        // together with the three done flags lets the next raise of mReadyforUpdate start a fresh
        // round in all three.
        if (mMain.mReadyforUpdate && mDoneUpdatingTodayMatch) //check if all match is already updated!!! then change the flag
        {
            if (mTomMatch.mDoneUpdatingTomorrowMatch && mYesMatch.mDoneUpdatingYesterdayMatch)
            {
                mMain.mReadyforUpdate = false;
                mDoneUpdatingTodayMatch = false;
                mTomMatch.mDoneUpdatingTomorrowMatch = false;
                mYesMatch.mDoneUpdatingYesterdayMatch = false;
            }
        }

		//<SET COIN DISPLAY>
		if (mProfile.isDone())
		{
			// Runs once per profile reply, so the stored "coin" value follows the latest
			// balance.
			int coin = mProfile.getCoin();

			GameObject.Find("Anchor").GetComponent<Main>().SetCoinNumber(coin.ToString());
			// Stored under the key "coin", so the balance persists in PlayerPrefs.
			PlayerPrefs.SetInt("coin", coin);
		}
		//</SET COIN DISPLAY>
		

		if (matches.isDone() && transform.childCount <= 0)
        {
            //* Check Match Today

            Debug.Log("DONE TODAY");
            // The request from Start and the later refresh both fill the same Matches. The first
            // finished reply therefore builds rows here, and later replies go through the rewrite
            // block instead.
            mMaxLeagueToday = matches.getLeagueCount();   //Get league count
			mMaxMatchContain = matches.getSize();        //Get max match size

			mLeagueTab = new GameObject[mMaxLeagueToday];  //Initialize Storage with league count
			mMatchMainSchedule = new GameObject[mMaxMatchContain]; //Initialize storage with total match size

			// Flat index into matches, unlike Con, which restarts at 0 in each league.
			int countMatch = 0;

            print("mMaxLeagueToday = " + mMaxLeagueToday);
            
			float distancePosMatchY = 0; //Set Distance by Y to use in Loop

			for(int Lea = 0; Lea < mMaxLeagueToday; Lea++)
			{
                //Create Parent of MatchPrefab First
                mLeagueTab[Lea] = (GameObject)Instantiate(Resources.Load("Schedules/PrefabSchedule_Header"));
				mLeagueTab[Lea].transform.parent = transform;   //Set Parent is Scroll View
				// Headers step down 37 units per league from y=-12. For example, league 0 sits at
				// -12 and league 2 at -86.
				mLeagueTab[Lea].transform.localPosition = new Vector3(9,-12 + (Lea * -37),0.9f);
				mLeagueTab[Lea].name = "League" + (Lea + 1); //Set Name of MatchTab
				mLeagueTab[Lea].transform.localScale = new Vector3(1, 1, 1);
			
				// Reset for each league because match rows are placed relative to that header's
				// Tween child. They start at y=150 and step down 60 units each, giving 150, 90 and
				// 30 for three matches.
				distancePosMatchY = 150;                  //Set Distance by Y at First

				mMaxMatchContain = matches.getCountContentLeague()[Lea];

                print("mMaxMatchContain = " + mMaxMatchContain);

                //Create Child of MatchPrefab
                for (int Con = 0; Con < mMaxMatchContain; Con++)
				{
					
					// Because the slot is Con, each league writes slots from 0 again.
					mMatchMainSchedule[Con] = (GameObject)Instantiate(Resources.Load("Schedules/PrefabSchedule_Content"));
					mMatchMainSchedule[Con].name = "Match" + (Con + 1);  //Set Name of MatchTab
					
                    //Set MatchID

                    int MatchID = 0;
                    // TryParse sets MatchID to 0 when the id text is not a whole number, and the
                    // row still receives that value.
                    int.TryParse(matches.getElementOf(countMatch).getMatchid(),out MatchID);
                    mMatchMainSchedule[Con].GetComponent<Schedules_Content>().SetIndexNumber(MatchID);

					// Runs once per match, so the header's league name and icon are rewritten for
					// every match in the league. They end up taken from its last match.
					foreach(Transform child in mLeagueTab[Lea].transform)
					{
						if(child.gameObject.name == "Tween") //Set Parent!!! of each MatchesSchedule
						{             
							// The row is parented here, before its scale and position are set
							// further down. Setting them afterwards makes them relative to Tween.
							mMatchMainSchedule[Con].transform.parent = child.transform;
						}
						if(child.gameObject.name == "League_Name")   //Set League of each MatchesSchedule
						{		                                                             
							UILabel League = child.gameObject.GetComponent<UILabel>();
							if(League != null)
							{				
									League.text = matches.getElementOf(countMatch).getLeague();   //Set League Text
							}
                        }

						if(child.gameObject.name == "Icon_League") //Set League Symbol
						{
							UISlicedSprite SymbolLeague = child.gameObject.GetComponent<UISlicedSprite>();
							if(SymbolLeague != null)
							{		
								// These are separate if tests, not else-if, each comparing the
								// same league name. A name that matches none leaves the prefab's
								// sprite as it was.
								if(string.Compare(matches.getElementOf(countMatch).getLeague(),"Bundesliga") == 0)
								{
									SymbolLeague.spriteName = "Germany";
								}

								if(string.Compare(matches.getElementOf(countMatch).getLeague(),"Champions League") == 0)
								{
									SymbolLeague.spriteName = "Indonesia";
								}

								if(string.Compare(matches.getElementOf(countMatch).getLeague(),"English Premier League") == 0)
								{
									SymbolLeague.spriteName = "England";
								}

								if(string.Compare(matches.getElementOf(countMatch).getLeague(),"La Liga") == 0)
								{
									SymbolLeague.spriteName = "Spain";
								}

								if(string.Compare(matches.getElementOf(countMatch).getLeague(),"Scottish Premier League") == 0)
								{
									SymbolLeague.spriteName = "Scotland";
								}

								if(string.Compare(matches.getElementOf(countMatch).getLeague(),"Serie A") == 0)
								{
									SymbolLeague.spriteName = "Italy";
								}

								if(string.Compare(matches.getElementOf(countMatch).getLeague(),"Ligue 1") == 0)
								{
									SymbolLeague.spriteName = "France";
								}

                                // Fits the icon into a 64 by 20 box, starting from its current
                                // scale. If the scale starts at 1 by 1, the ratio is min(64, 20) =
                                // 20, giving 20 by 20. Later calls for the same header then get
                                // ratio 1 and leave it unchanged.
                                child.transform.localScale = ScaleImage(SymbolLeague.transform.localScale.x, SymbolLeague.transform.localScale.y, 64f, 20f);   //MaxWidth=64f , MaxHeight=20f
							}
                        }
					}

                    foreach (Transform child in mMatchMainSchedule[Con].transform)
                    {
                        if (child.gameObject.name == "Label_TeamA")
                        {
                            UILabel TA = child.gameObject.GetComponent<UILabel>();
                            if (TA != null)
                            {
                                TA.text = matches.getElementOf(countMatch).getHometeam();
                            }
                        }
                        if (child.gameObject.name == "Label_Score_TeamA")
                        {
                            UILabel ScoreTA = child.gameObject.GetComponent<UILabel>();
                            if (ScoreTA != null)
                            {
                                int homeScore = matches.getElementOf(countMatch).getHomeScore();
                                if (string.IsNullOrEmpty(matches.getElementOf(countMatch).getTimeFixture()) 
                                    || string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Abandoned") == 0
                                    || string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Not started") == 0
                                    || string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Canceled") == 0 
                                    )
                                {
                                    ScoreTA.text = string.Empty;
                                }
                                else
                                {
                                    ScoreTA.text = homeScore.ToString();
                                }
                            }
                        }
                        if (child.gameObject.name == "Label_TeamB")
                        {
                            UILabel TB = child.gameObject.GetComponent<UILabel>();
                            if (TB != null)
                            {
                                TB.text = matches.getElementOf(countMatch).getAwayteam();
                            }
                        }
                        if (child.gameObject.name == "Label_Score_TeamB")
                        {
                            UILabel ScoreTB = child.gameObject.GetComponent<UILabel>();
                            if (ScoreTB != null)
                            {
                                int awayScore = matches.getElementOf(countMatch).getAwayScore();
                                if (string.IsNullOrEmpty(matches.getElementOf(countMatch).getTimeFixture())
                                    || string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Abandoned") == 0
                                    || string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Not started") == 0
                                    || string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Canceled") == 0)
                                {
                                    ScoreTB.text = string.Empty;
                                }
                                else 
                                {
                                    ScoreTB.text = awayScore.ToString();
                                }
                            }
                        }
                        if (child.gameObject.name == "Label_Time")
                        {
                            UILabel Time = child.gameObject.GetComponent<UILabel>();
                            if (Time != null)
                            {
                                if (string.IsNullOrEmpty(matches.getElementOf(countMatch).getTimeFixture()))
                                {
                                    Time.text = matches.getElementOf(countMatch).getDateTime().ToString("HH:mm");
                                }
                                else if (string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Finished") == 0)
                                {
                                    Time.text = "FT";
                                }
                                else if (string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Abandoned") == 0)
                                {
                                    Time.text = "ABD";
                                }
                                else if (string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Not started") == 0)
                                {
                                    Time.text = "NS";
                                }
                                else if (string.Compare(matches.getElementOf(countMatch).getTimeFixture(), "Canceled") == 0)
                                {
                                    Time.text = "CX";
                                }
                                else
                                {
                                    Time.text = matches.getElementOf(countMatch).getDateTime().ToString("HH:mm");
                                }
                            }
                        }
                    }

                    // Assigning transform.parent keeps the world scale, so the local scale is
                    // reset to 1 after parenting.
                    mMatchMainSchedule[Con].transform.localScale = new Vector3(1,1,1);
				
					mMatchMainSchedule[Con].transform.localPosition = new Vector3(200,distancePosMatchY,-1);
					
					distancePosMatchY -= 60f;

                    countMatch++;
                }
			} //End Loop Of Match Create

			mIsInitialized = true;

            // Turns off Main's loading state once the build has run.
            GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
            // The no-match label is hidden only when rows were made. With zero leagues nothing is
            // created, so the label stays visible and this block runs again on later frames while
            // the child count is still 0.
            if(GameObject.Find("Label_IfNoMatchToday") != null && gameObject.transform.GetChildCount() > 0)
            {
                GameObject.Find("Label_IfNoMatchToday").SetActive(false);
            }

		}//</Today Process>

	} //End Update

    /// <summary>
    /// Scales a width and height by one ratio so the pair fits a maximum box and keeps its aspect
    /// ratio. Both branches use the smaller of maxW/width and maxH/height, so oversized input
    /// shrinks and undersized input grows until one side meets its limit. With a 64 by 20 box, 128
    /// by 20 gives ratio 0.5 and 32 by 5 gives ratio 2, and both return 64 by 10. Input exactly
    /// equal to the box comes back unchanged, and z is always 1.
    /// </summary>
    public Vector3 ScaleImage(float NewWidth, float NewHeight, float mMaxWidthImage, float mMaxHeightImage)
    {
        float ratio;
        if (NewWidth > mMaxWidthImage || NewHeight > mMaxHeightImage)
        {
            if ((mMaxWidthImage / NewWidth) < (mMaxHeightImage / NewHeight))
            {
                ratio = mMaxWidthImage / NewWidth;
            }
            else
            {
                ratio = mMaxHeightImage / NewHeight;
            }
            NewWidth = (NewWidth * ratio);
            NewHeight = (NewHeight * ratio);
        }
        else if (NewWidth < mMaxWidthImage || NewHeight < mMaxHeightImage)
        {
            if ((mMaxWidthImage / NewWidth) < (mMaxHeightImage / NewHeight))
            {
                ratio = mMaxWidthImage / NewWidth;
            }
            else
            {
                ratio = mMaxHeightImage / NewHeight;
            }
            NewWidth = (NewWidth * ratio);
            NewHeight = (NewHeight * ratio);
        }

        return new Vector3(NewWidth,NewHeight,1.0f);
    }

	void ScheduleIsClicked()
	{
	}
}
