/*
 * Loads matches for request type 2, then builds and keeps refreshing a list of match rows grouped
 * under league headers. Start takes the current UTC Unix time and sends the first request through
 * a Matches component it adds, held in matches2. Each Update frame first sends one more request
 * once Main is ready. It then rewrites the labels of rows already built, found by League, Tween
 * and Match names, and copies the profile's coin count to Main and PlayerPrefs. If no children
 * exist yet and the data is done, it builds the headers and rows. Time labels for statuses other
 * than the four known ones show the status text itself.
 */
using UnityEngine;
using System;
using SoccerData;

public class MainScheduleYesterday : MonoBehaviour {
	
	/// <summary>
	/// Flipped right after the refresh request is sent, so that request fires on only one frame
	/// once Main is ready.
	/// </summary>
	public bool mDoneUpdatingYesterdayMatch;
	public bool isReallyDone;
	/// <summary>
	/// League count read from matches2 at the start of each pass.
	/// </summary>
	private int mMaxLeagueToday;
	/// <summary>
	/// Holds the total match count while the row array is sized, then the current league's match
	/// count inside the loops.
	/// </summary>
	private int mMaxMatchContain;
	/// <summary>
	/// Created in Start; both passes read from it by a flat match index that runs across leagues.
	/// </summary>
	public Matches matches2;
	/// <summary>
	/// Written by reference by each init call and checked once after the first request.
	/// </summary>
	public string errMessage;
	/// <summary>
	/// Unix time in seconds from Start, reused unchanged for the refresh request.
	/// </summary>
	int mnUnixTime;
	int mnReqType;
	Profile mProfile;
	/// <summary>
	/// Rows from the build pass, indexed by position within a league, so each league's rows take
	/// the same slots.
	/// </summary>
	private GameObject[] mMatchMainSchedule;
	/// <summary>
	/// One header per league, named League1 onward for the rewrite lookup.
	/// </summary>
	private GameObject[] mLeagueTab;
	private bool mIsInitialized;
	/// <summary>
	/// Main on the Anchor object; its ready flag gates the refresh request.
	/// </summary>
	Main mMain;
	
	// Use this for initialization
	void Start () 
	{
		mDoneUpdatingYesterdayMatch = false;
		// If no Anchor object exists, Find returns null and the GetComponent call throws here.
		mMain = GameObject.Find("Anchor").GetComponent<Main>();
		
		// The as cast yields null if the string name does not give a Profile component.
		mProfile = gameObject.AddComponent("Profile") as Profile;
		//cur_time here
		TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
		// Fractional seconds are rounded to the nearest integer by Convert.ToInt32.
		mnUnixTime = Convert.ToInt32(t.TotalSeconds);
		
		print ("yesterday");
		mnReqType = 2;	//yesterday
		matches2 = gameObject.AddComponent("Matches")as Matches;
		// The reply is consumed only in Update, once isDone returns true.
		matches2.init( "MATCHESTIME", string.Empty, mnUnixTime, mnReqType, ref errMessage);
		
		if(!string.IsNullOrEmpty(errMessage))
		{
			return;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// Both conditions must hold: Main is ready and this request has not yet been sent.
		if(mMain.mReadyforUpdate)
		if(!mDoneUpdatingYesterdayMatch)
		{
			print ("Update Yesterday");
			// Refreshes data; once its reply is in, the labels on existing rows are rewritten.
			matches2.init( "MATCHESTIME", string.Empty, mnUnixTime, mnReqType, ref errMessage);
			mDoneUpdatingYesterdayMatch = true;
		}
		
		// Rows are found by name; a missing League, Tween or Match child makes FindChild return
		// null and the chained access throw.
		if(transform.childCount > 0 && matches2.isDone())
		{
			// Runs on every frame while matches2 is done, rewriting the same labels again each
			// time.
			mMaxLeagueToday = matches2.getLeagueCount();
			// Flat index across leagues, assuming matches2 lists matches league by league. With
			// counts [2, 4], the second league's third row reads element 4.
			int IndexIncreaser =0;
			
			
			for(int counter_league=0; counter_league < mMaxLeagueToday ; counter_league++)
		    {	
				// Must match the rows built for this league, since row names only go from Match1
				// up to this count.
				mMaxMatchContain =  matches2.getCountContentLeague()[counter_league];
				
				for(int counter_content=0; counter_content < mMaxMatchContain ; counter_content++ )
		      	{
					
					// Iterates the direct children of one row and picks labels by exact name.
					foreach (Transform child in transform.FindChild ("League" + (counter_league+1)).transform.FindChild("Tween").transform.FindChild("Match" + ( counter_content +1 ) ).transform )
		        	{
						
						if(child.name == "Label_TeamA")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								label.text = matches2.getElementOf(IndexIncreaser).getHometeam();
							}
						}
						
						if(child.name == "Label_Score_TeamA")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								int homeScore = matches2.getElementOf(IndexIncreaser).getHomeScore();
								
								// Scores are blank for empty, "Abandoned", "Not started" or
								// "Canceled" status, matched case-sensitively and exactly as
								// spelled.
								if(string.IsNullOrEmpty(matches2.getElementOf(IndexIncreaser).getTimeFixture())
									|| string.Compare(matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Abandoned")==0 
									|| string.Compare(matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Not started")==0 
									|| string.Compare(matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Canceled")==0)
								{
									label.text = string.Empty;
								}
								else
								{
									label.text = homeScore.ToString();
								}
							}
						}
						
						if(child.name == "Label_TeamB")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								label.text = matches2.getElementOf(IndexIncreaser).getAwayteam();
							}
						}
						
						if(child.name == "Label_Score_TeamB")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								int awayScore = matches2.getElementOf(IndexIncreaser).getAwayScore();
								
								if(string.IsNullOrEmpty(matches2.getElementOf(IndexIncreaser).getTimeFixture())
									|| string.Compare(matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Abandoned")==0 
									|| string.Compare(matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Not started")==0 
									|| string.Compare(matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Canceled")==0)
								{
									label.text = string.Empty;
								}
								else
								{
									label.text = awayScore.ToString();
								}
							}
						}
						
						if(child.name == "Label_Time")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								// An empty status gives the kickoff time as HH:mm, for example
								// 08:30; the four known statuses give FT, ABX, NS or CX.
								if(string.IsNullOrEmpty(matches2.getElementOf(IndexIncreaser).getTimeFixture()))
								{
									label.text = matches2.getElementOf(IndexIncreaser).getDateTime().ToString("HH:mm");
								}
								else if(string.Compare (matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Finished")==0)
								{
									label.text = "FT";		
								}
								else if(string.Compare (matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Abandoned")==0)
								{
									label.text = "ABX";		
								}
								else if(string.Compare (matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Not started")==0)
								{
									label.text = "NS";		
								}
								else if(string.Compare (matches2.getElementOf(IndexIncreaser).getTimeFixture(),"Canceled")==0)
								{
									label.text = "CX";		
								}
								else
								{
									// Any other status is shown as its own text, where the
									// tomorrow list shows the kickoff time instead.
									label.text =  matches2.getElementOf(IndexIncreaser).getTimeFixture();	
								}
								
							}
						}
						
					}
					
					// One step per match, after all of its labels are set, so it stays aligned
					// with the nested loops.
					IndexIncreaser++;
				}
				
			}
			
		}//if(transform.childCount > 0 && matches2.isDone())
			
		// set profile coin
		if(mProfile.isDone())
		{
			// Runs on every frame once the profile is done, writing the same value to Main and to
			// the coin key in PlayerPrefs.
			int coin = mProfile.getCoin();
			GameObject.Find("Anchor").GetComponent<Main>().SetCoinNumber( coin.ToString() );
			PlayerPrefs.SetInt("coin",coin);
		}
		// Builds only while this object has no children; the first header added makes childCount
		// positive, so the build happens once and later frames go to the rewrite branch.
		if(matches2.isDone() && transform.childCount <= 0 )
		{
			
			print ("DONE YESTERDAY");
		
			mMaxLeagueToday = matches2.getLeagueCount();
			// Total match count, used only to size the row array.
			mMaxMatchContain 	= matches2.getSize();
			mLeagueTab = new GameObject[mMaxLeagueToday];
			mMatchMainSchedule 	= new GameObject[mMaxMatchContain];
			
			// Flat match index for the build; it must follow the same league order as
			// IndexIncreaser above.
			int mnIncreaserAll=0;
		
			print ("mMaxLeagueToday = " + mMaxLeagueToday);
			//draw card tab + card inside 
			float mY =0;
			for(int mnCounterTab=0;mnCounterTab < mMaxLeagueToday;mnCounterTab++)	
			{
				mLeagueTab[mnCounterTab] = (GameObject)Instantiate( Resources.Load("Schedules/PrefabSchedule_Header") );
				mLeagueTab[mnCounterTab].transform.parent = transform;
				// Headers go down 37 units apart from y = -12, so index 3 sits at y = -123.
				mLeagueTab[mnCounterTab].transform.localPosition	= new Vector3(9,-12+(mnCounterTab * -37), 0.9f);
				// The rewrite pass finds headers by this name and rows by the Match names below,
				// so both must stay in this form.
				mLeagueTab[mnCounterTab].name = "League" + (mnCounterTab+1);
				mLeagueTab[mnCounterTab].transform.localScale 		= new Vector3 (1, 1, 1);
				
				
				// Resets for each league because rows are positioned inside their own header's
				// Tween.
				mY = 150;
				mMaxMatchContain = matches2.getCountContentLeague()[mnCounterTab];
				print("mMaxMatchContain = " + mMaxMatchContain);
				
				for(int mnCounterContent=0;mnCounterContent < mMaxMatchContain;mnCounterContent++)	
				{
					 
					// A missing prefab path makes Resources.Load return null and Instantiate
					// throw.
					mMatchMainSchedule[mnCounterContent] = (GameObject)Instantiate( Resources.Load("Schedules/PrefabSchedule_Content") );
					mMatchMainSchedule[mnCounterContent].name = "Match" + (mnCounterContent+1);
					
					int matchIDInNumber =0;
					// A match id that fails to parse leaves 0 as the row's index number.
					int.TryParse(matches2.getElementOf(mnIncreaserAll).getMatchid(), out matchIDInNumber);
					mMatchMainSchedule[mnCounterContent].GetComponent<Schedules_Content>().SetIndexNumber(matchIDInNumber);
					mMatchMainSchedule[mnCounterContent].GetComponent<Schedules_Content>().GetIndexNumber();
					
					// The header's children are visited once per row, so its name and icon are
					// rewritten from each match's league in turn.
					foreach (Transform child in mLeagueTab[mnCounterTab].transform)
		        	{
						
					
						if(child.name == "Tween")
						{
							// Parenting comes before the local scale and position below, so they
							// are measured in Tween's space.
							mMatchMainSchedule[mnCounterContent].transform.parent	= child.transform;	
						}
						
						if(child.name == "League_Name")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								 label.text = matches2.getElementOf(mnIncreaserAll).getLeague();
							}
						}
						
						if(child.name == "Icon_League")
						{
							UISlicedSprite mSprite = child.GetComponent<UISlicedSprite>();
							if(mSprite != null)
						    {
								
								// Exact, case-sensitive league names select the sprite; unlisted
								// leagues keep the prefab's sprite, and at most one check matches.
								if(string.Compare (matches2.getElementOf(mnIncreaserAll).getLeague(),"Bundesliga")==0)
								{
									mSprite.spriteName = "Germany";		
								}
								
								if(string.Compare (matches2.getElementOf(mnIncreaserAll).getLeague(),"Champions League")==0)
								{
									mSprite.spriteName = "Indonesia";		
								}
								
								if(string.Compare (matches2.getElementOf(mnIncreaserAll).getLeague(),"English Premier League")==0)
								{
									mSprite.spriteName = "England";		
								}
								
								if(string.Compare (matches2.getElementOf(mnIncreaserAll).getLeague(),"La Liga")==0)
								{
									mSprite.spriteName = "Spain";		
								}
								if(string.Compare (matches2.getElementOf(mnIncreaserAll).getLeague(),"Scottish Premier League")==0)
								{
									mSprite.spriteName = "Scotland";		
								}
								
								if(string.Compare (matches2.getElementOf(mnIncreaserAll).getLeague(),"Serie A")==0)
								{
									mSprite.spriteName = "Italy";		
								}
								
								if(string.Compare (matches2.getElementOf(mnIncreaserAll).getLeague(),"Ligue 1")==0)
								{
									mSprite.spriteName = "France";		
								}

								// Fits the icon's scale into 64 by 20 with its aspect kept; a
								// scale that already fits is multiplied by 1, so the repeat per
								// row changes nothing.
								mSprite.transform.localScale = ScaleImage( mSprite.transform.localScale.x,mSprite.transform.localScale.y ,64,20);
								
							}
						}
						
					}
					
				
					// Writes the new row's labels with the same rules as the rewrite pass.
					foreach (Transform child in mMatchMainSchedule[mnCounterContent].transform)
		        	{
							
						if(child.name == "Label_TeamA")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								 label.text = matches2.getElementOf(mnIncreaserAll).getHometeam();
							}
						}
						
						if(child.name == "Label_Score_TeamA")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								int homeScore = matches2.getElementOf(mnIncreaserAll).getHomeScore();
								
								if(string.IsNullOrEmpty(matches2.getElementOf(mnIncreaserAll).getTimeFixture()) 
									|| string.Compare(matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Abandoned")==0 
									|| string.Compare(matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Not started")==0 
									|| string.Compare(matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Canceled")==0)
								{
									label.text = string.Empty;
								}
								else
								{
									label.text = homeScore.ToString();
								}
								
							}
						}
						
						if(child.name == "Label_TeamB")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								label.text = matches2.getElementOf(mnIncreaserAll).getAwayteam();						
							}
						}
						
						if(child.name == "Label_Score_TeamB")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								int awayScore = matches2.getElementOf(mnIncreaserAll).getAwayScore();
								
								if(string.IsNullOrEmpty(matches2.getElementOf(mnIncreaserAll).getTimeFixture())
									|| string.Compare(matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Abandoned")==0 
									|| string.Compare(matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Not started")==0 
									|| string.Compare(matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Canceled")==0)
								{
									label.text = string.Empty;
								}
								else
								{
									label.text = awayScore.ToString();
								}
							}
						}	
						
					    if(child.name == "Label_Time")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								
								if(string.IsNullOrEmpty(matches2.getElementOf(mnIncreaserAll).getTimeFixture()))
								{
									label.text = matches2.getElementOf(mnIncreaserAll).getDateTime().ToString("HH:mm");
								}
								else if(string.Compare (matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Finished")==0)
								{
									label.text = "FT";		
								}
								else if(string.Compare (matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Abandoned")==0)
								{
									label.text = "ABX";							
								}
								else if(string.Compare (matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Not started")==0)
								{
									label.text = "NS";		
								}
								else if(string.Compare (matches2.getElementOf(mnIncreaserAll).getTimeFixture(),"Canceled")==0)
								{
									label.text = "CX";		
								}
								else
								{
									// As in the rewrite pass, an unlisted status is shown as its
									// raw text.
									label.text =  matches2.getElementOf(mnIncreaserAll).getTimeFixture();
								}
								
							}
						}
						
					}
					
					mMatchMainSchedule[mnCounterContent].transform.localScale 		= new Vector3 (1, 1, 1);
					// Rows go down 60 units from y = 150 within the Tween, so the fourth row of a
					// league sits at y = -30.
					mMatchMainSchedule[mnCounterContent].transform.localPosition	= new Vector3(200,mY, -1);
					mY =mY - 60;
					// Advanced per match across all leagues, matching the flat order that the
					// rewrite pass relies on.
					mnIncreaserAll++;
				}
			}
			
			mIsInitialized = true;
			
			
			// The loading state is turned off only at the end of the build pass.
			GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
		
			// The no-match label is hidden only when at least one league header was built.
			if(GameObject.Find("Label_IfNoMatchYesterday") != null && this.transform.GetChildCount() > 0)
			{
				GameObject.Find("Label_IfNoMatchYesterday").SetActive(false);
			}
						
		}
	}//void Update
	
	/// <summary>
	/// Returns width and height times one factor, the smaller of maxWidth/width and
	/// maxHeight/height, so the result fits the box and touches it on one side; z is 1. For
	/// example, 80 by 40 into 64 by 20 shrinks by 0.5, giving 40 by 20. 16 by 4 grows by 4, giving
	/// 64 by 16.
	/// </summary>
	public Vector3 ScaleImage( float  NewWidth  , float NewHeight , float mMaxWidthImage , float mMaxHeightImage )
	{
	    float mThumbnailScale; // is the amount of up or down scale of the image size
	    // mMaxWidthImage = maximale width of the image (you can adjust) 
	    // mMaxHeightImage = maximale height of the image (you can adjust)
 
	    // Now check to see if we need to resize, and if so find out by how
	    //  much
	    if ((NewWidth > mMaxWidthImage) || (NewHeight > mMaxHeightImage))
	    { // we need to make the image smaller
	        // Shrinking uses the smaller ratio, so the larger overflow decides the factor.
	        if (mMaxWidthImage / NewWidth < mMaxHeightImage / NewHeight)
	            mThumbnailScale = (mMaxWidthImage / NewWidth);
	        else
	            mThumbnailScale = (mMaxHeightImage / NewHeight);
	 
	        NewWidth *= mThumbnailScale;
	        NewHeight *= mThumbnailScale;
	    }
	    else if( (NewWidth  < mMaxWidthImage ) || ( NewHeight < mMaxHeightImage ))
	    { // we need to make the image bigger
	        // Growing also uses the smaller ratio, so neither side passes its limit.
	        if (mMaxWidthImage / NewWidth < mMaxHeightImage / NewHeight)
	            mThumbnailScale = (mMaxWidthImage / NewWidth);
	        else
	            mThumbnailScale = (mMaxHeightImage / NewHeight);
	 
	        NewWidth *= mThumbnailScale;
	        NewHeight *= mThumbnailScale;
	    }
	 
		return new Vector3(NewWidth,NewHeight,1);
	}
}
