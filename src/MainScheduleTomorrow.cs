/*
 * Loads matches for request type 1, then builds and keeps refreshing a list of match rows grouped
 * under league headers. Start takes the current UTC Unix time and sends the first request through
 * a Matches component it adds. Update polls every frame. While this object has no children and the
 * data is done, Update instantiates one header per league and one row per match, with rows
 * parented under each header's Tween child. Once children exist, later frames find the rows by the
 * same League, Tween and Match names and rewrite their labels, after Main's ready flag triggers
 * one more request. A Profile component it adds supplies the coin count shown on Main and saved in
 * PlayerPrefs.
 */
using UnityEngine;
using System;
using SoccerData;

public class MainScheduleTomorrow : MonoBehaviour {
	
	/// <summary>
	/// Set right after the second request is sent, so that request fires on only one frame after
	/// Main becomes ready.
	/// </summary>
	public bool mDoneUpdatingTomorrowMatch;
	public bool isReallyDone;
	/// <summary>
	/// Holds the league count from the data, taken again at the start of each pass over it.
	/// </summary>
	private int mMaxLeagueToday;
	/// <summary>
	/// Used twice: first the total match count when sizing the row array, then each league's match
	/// count inside the loops.
	/// </summary>
	private int mMaxMatchContain;
	/// <summary>
	/// Added in Start and never replaced; both the build and the rewrite read leagues, per-league
	/// counts and matches from it by a flat index.
	/// </summary>
	public Matches matches;
	/// <summary>
	/// Filled by reference through each init call; Start checks it after the first request.
	/// </summary>
	public string errMessage;
	/// <summary>
	/// Seconds since the Unix epoch, taken once in Start and sent with both requests, so the
	/// refresh asks about the same moment as the first load.
	/// </summary>
	int mnUnixTime;
	int mnReqType;
	Profile mProfile;
	/// <summary>
	/// Row objects from the build pass, indexed by a row's position within its league, so each
	/// league's rows reuse the same slots.
	/// </summary>
	private GameObject[] mMatchMainSchedule;
	/// <summary>
	/// League header objects, one per league, named League1, League2 and so on so the rewrite pass
	/// can find them.
	/// </summary>
	private GameObject[] mLeagueTab;
	private bool mIsInitialized;
	/// <summary>
	/// Main on the Anchor object; Update reads its ready flag before it sends the refresh request.
	/// </summary>
	Main mMain;
	
	// Use this for initialization
	void Start () 
	{
		mDoneUpdatingTomorrowMatch = false;
		// GameObject.Find returns null when no object is named Anchor, and the chained
		// GetComponent then throws.
		mMain = GameObject.Find("Anchor").GetComponent<Main>();
		
		// AddComponent by string name returns a Component; the as cast gives null if it is not a
		// Profile.
		mProfile = gameObject.AddComponent("Profile") as Profile;
		//cur_time here
		TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
		// Convert.ToInt32 rounds the fractional seconds to the nearest whole number instead of
		// cutting them off.
		mnUnixTime = Convert.ToInt32(t.TotalSeconds);
		
		print ("tommorow");
		mnReqType = 1;	//tomorrrow
		matches = gameObject.AddComponent("Matches")as Matches;
		// First request; its reply is read only once isDone reports true in Update, so nothing is
		// drawn on this frame.
		matches.init( "MATCHESTIME", string.Empty, mnUnixTime, mnReqType, ref errMessage);
		
		if(!string.IsNullOrEmpty(errMessage))
		{
			return;
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// The two nested ifs act as one condition: the request below is sent only when Main is
		// ready and it has not been sent yet.
		if(mMain.mReadyforUpdate)
		if(!mDoneUpdatingTomorrowMatch)
		{
		
			print ("Update TOMORROW");
			// This second init refreshes the data; the labels on rows already built are rewritten
			// once its reply is in.
			matches.init( "MATCHESTIME", string.Empty, mnUnixTime, mnReqType, ref errMessage);
			// Set straight after the call, so later frames do not resend even while the reply is
			// still pending.
			mDoneUpdatingTomorrowMatch = true;
		}
		
		// The rewrite assumes the header and row objects exist with the same names and counts;
		// FindChild returns null for a missing league or match and the chained .transform then
		// throws.
		if(transform.childCount > 0 && matches.isDone())
		{
			// Runs on every frame while the data reports done, so labels keep being rewritten, not
			// just once.
			mMaxLeagueToday = matches.getLeagueCount();
			// Flat position in the match list across all leagues, which assumes matches are stored
			// league by league in the order of getCountContentLeague. With counts [3, 2], the
			// first match of the second league is element 3.
			int IndexIncreaser =0;
			
			
			for(int counter_league=0; counter_league < mMaxLeagueToday ; counter_league++)
		    {	
				// This count must equal the rows built for the league, since row names run only
				// from Match1 up to that count.
				mMaxMatchContain =  matches.getCountContentLeague()[counter_league];
				
				for(int counter_content=0; counter_content < mMaxMatchContain ; counter_content++ )
		      	{
					
					// Only direct children of the row are visited, and each label is matched by
					// its exact GameObject name.
					foreach (Transform child in transform.FindChild ("League" + (counter_league+1)).transform.FindChild("Tween").transform.FindChild("Match" + ( counter_content +1 ) ).transform )
		        	{
						
						if(child.name == "Label_TeamA")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								label.text = matches.getElementOf(IndexIncreaser).getHometeam();
							}
						}
						
						if(child.name == "Label_Score_TeamA")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								int homeScore = matches.getElementOf(IndexIncreaser).getHomeScore();
								
								// A score shows only when the fixture status is set and is not
								// "Abandoned", "Not started" or "Canceled"; "Finished" and any
								// other status show the number. The strings must match the data
								// exactly, spelling included, since string.Compare here is
								// case-sensitive.
								if(string.IsNullOrEmpty(matches.getElementOf(IndexIncreaser).getTimeFixture())
									|| string.Compare(matches.getElementOf(IndexIncreaser).getTimeFixture(),"Abandoned")==0 
									|| string.Compare(matches.getElementOf(IndexIncreaser).getTimeFixture(),"Not started")==0 
									|| string.Compare(matches.getElementOf(IndexIncreaser).getTimeFixture(),"Canceled")==0)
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
								label.text = matches.getElementOf(IndexIncreaser).getAwayteam();
							}
						}
						
						if(child.name == "Label_Score_TeamB")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								int awayScore = matches.getElementOf(IndexIncreaser).getAwayScore();
								
								if(string.IsNullOrEmpty(matches.getElementOf(IndexIncreaser).getTimeFixture())
									|| string.Compare(matches.getElementOf(IndexIncreaser).getTimeFixture(),"Abandoned")==0 
									|| string.Compare(matches.getElementOf(IndexIncreaser).getTimeFixture(),"Not started")==0 
									|| string.Compare(matches.getElementOf(IndexIncreaser).getTimeFixture(),"Canceled")==0)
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
								// No status shows the kickoff as 24-hour hours and minutes, such
								// as 19:05; the four known statuses map to FT, ABX, NS and CX, and
								// any other status also shows the kickoff time.
								if(string.IsNullOrEmpty(matches.getElementOf(IndexIncreaser).getTimeFixture()))
								{
									label.text = matches.getElementOf(IndexIncreaser).getDateTime().ToString("HH:mm");
								}
								else if(string.Compare (matches.getElementOf(IndexIncreaser).getTimeFixture(),"Finished")==0)
								{
									label.text = "FT";		
								}
								else if(string.Compare (matches.getElementOf(IndexIncreaser).getTimeFixture(),"Abandoned")==0)
								{
									label.text = "ABX";		
								}
								else if(string.Compare (matches.getElementOf(IndexIncreaser).getTimeFixture(),"Not started")==0)
								{
									label.text = "NS";		
								}
								else if(string.Compare (matches.getElementOf(IndexIncreaser).getTimeFixture(),"Canceled")==0)
								{
									label.text = "CX";		
								}
								else
								{
									label.text =  matches.getElementOf(IndexIncreaser).getDateTime().ToString("HH:mm");	
								}
								
							}
						}
						
					}
					
					// Advanced once per match, after all of its labels, so it stays in step with
					// the league and row loops.
					IndexIncreaser++;
				}
				
			}
			
		}//if(transform.childCount > 0 && matches.isDone())
		
		// set profile coin
		if(mProfile.isDone())
		{
			// Runs on every frame once the profile is done, pushing the same coin value to Main
			// and PlayerPrefs each time.
			int coin = mProfile.getCoin();
			GameObject.Find("Anchor").GetComponent<Main>().SetCoinNumber( coin.ToString() );
			// Stored under the key coin, so the value persists through PlayerPrefs between
			// sessions.
			PlayerPrefs.SetInt("coin",coin);
		}
		
		
		
		
		// Build pass: it runs only while this object has no children. The headers added below make
		// childCount positive, so it runs once, and later frames take the rewrite branch above.
		if(matches.isDone() && transform.childCount <= 0 )
		{
			
			print ("DONE TOMORROW");
		
			mMaxLeagueToday = matches.getLeagueCount();
			// getSize gives the total number of matches and is used here only to size the row
			// array.
			mMaxMatchContain 	= matches.getSize();
			mLeagueTab = new GameObject[mMaxLeagueToday];
			mMatchMainSchedule 	= new GameObject[mMaxMatchContain];
			
			// Flat index into the match list, like IndexIncreaser in the rewrite pass; both must
			// walk the leagues in the same order.
			int mnIncreaserAll=0;
			
			print ("mMaxLeagueToday = " + mMaxLeagueToday);
			//draw card tab + card inside 
			float mY =0;
			for(int mnCounterTab=0;mnCounterTab < mMaxLeagueToday;mnCounterTab++)	
			{
				mLeagueTab[mnCounterTab] = (GameObject)Instantiate( Resources.Load("Schedules/PrefabSchedule_Header") );
				mLeagueTab[mnCounterTab].transform.parent = transform;
				// Headers stack downward 37 units apart from y = -12, so the third header (index
				// 2) sits at y = -86.
				mLeagueTab[mnCounterTab].transform.localPosition	= new Vector3(9,-12+(mnCounterTab * -37), 0.9f);
				// This name, together with the row names below, forms the path that the rewrite
				// pass looks up; renaming either breaks that lookup.
				mLeagueTab[mnCounterTab].name = "League" + (mnCounterTab+1);
				mLeagueTab[mnCounterTab].transform.localScale 		= new Vector3 (1, 1, 1);
				
				
				// Row positions restart at 150 for each league because the rows are local to that
				// header's Tween child.
				mY = 150;
				mMaxMatchContain = matches.getCountContentLeague()[mnCounterTab];
				print("mMaxMatchContain = " + mMaxMatchContain);
				
				for(int mnCounterContent=0;mnCounterContent < mMaxMatchContain;mnCounterContent++)	
				{
					 
					// Resources.Load returns null when the prefab path is missing, and Instantiate
					// then throws.
					mMatchMainSchedule[mnCounterContent] = (GameObject)Instantiate( Resources.Load("Schedules/PrefabSchedule_Content") );
					mMatchMainSchedule[mnCounterContent].name = "Match" + (mnCounterContent+1);
					
					int matchIDInNumber =0;
					// A match id that does not parse as an integer leaves matchIDInNumber at 0, so
					// each such row gets index 0.
					int.TryParse(matches.getElementOf(mnIncreaserAll).getMatchid(), out matchIDInNumber);
					mMatchMainSchedule[mnCounterContent].GetComponent<Schedules_Content>().SetIndexNumber(matchIDInNumber);
					mMatchMainSchedule[mnCounterContent].GetComponent<Schedules_Content>().GetIndexNumber();
					
					// Header children are visited for every row, so the league name and icon are
					// written again for each match, taken from the current match's league.
					foreach (Transform child in mLeagueTab[mnCounterTab].transform)
		        	{
						
					
						if(child.name == "Tween")
						{
							// The parent is set before the scale and position further down, so
							// those values end up local to Tween.
							mMatchMainSchedule[mnCounterContent].transform.parent	= child.transform;	
						}
						
						if(child.name == "League_Name")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								 label.text = matches.getElementOf(mnIncreaserAll).getLeague();
							}
						}
						
						if(child.name == "Icon_League")
						{
							UISlicedSprite mSprite = child.GetComponent<UISlicedSprite>();
							if(mSprite != null)
						    {
								// The sprite is chosen by exact, case-sensitive league name; at
								// most one of these checks matches, and a league not listed keeps
								// the prefab's sprite.
								if(string.Compare (matches.getElementOf(mnIncreaserAll).getLeague(),"Bundesliga")==0)
								{
									mSprite.spriteName = "Germany";		
								}
								
								if(string.Compare (matches.getElementOf(mnIncreaserAll).getLeague(),"Champions League")==0)
								{
									mSprite.spriteName = "Indonesia";		
								}
								
								if(string.Compare (matches.getElementOf(mnIncreaserAll).getLeague(),"English Premier League")==0)
								{
									mSprite.spriteName = "England";		
								}
								
								if(string.Compare (matches.getElementOf(mnIncreaserAll).getLeague(),"La Liga")==0)
								{
									mSprite.spriteName = "Spain";		
								}
								if(string.Compare (matches.getElementOf(mnIncreaserAll).getLeague(),"Scottish Premier League")==0)
								{
									mSprite.spriteName = "Scotland";		
								}
								
								if(string.Compare (matches.getElementOf(mnIncreaserAll).getLeague(),"Serie A")==0)
								{
									mSprite.spriteName = "Italy";		
								}
								
								if(string.Compare (matches.getElementOf(mnIncreaserAll).getLeague(),"Ligue 1")==0)
								{
									mSprite.spriteName = "France";		
								}

								// Fits the icon's current local scale into a 64 by 20 box with its
								// aspect kept. Running it again on an already fitted icon changes
								// nothing, because a fitted size scales by 1.
								mSprite.transform.localScale = ScaleImage( mSprite.transform.localScale.x,mSprite.transform.localScale.y ,64,20);
								
							}
						}
						
					}
					
					// Applies the same label rules as the rewrite pass to the new row before the
					// row is positioned.
					foreach (Transform child in mMatchMainSchedule[mnCounterContent].transform)
		        	{
							
						if(child.name == "Label_TeamA")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								 label.text = matches.getElementOf(mnIncreaserAll).getHometeam();
							}
						}
						
						if(child.name == "Label_Score_TeamA")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								int homeScore = matches.getElementOf(mnIncreaserAll).getHomeScore();
								
								if(string.IsNullOrEmpty(matches.getElementOf(mnIncreaserAll).getTimeFixture()) 
									|| string.Compare(matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Abandoned")==0 
									|| string.Compare(matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Not started")==0 
									|| string.Compare(matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Canceled")==0)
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
								label.text = matches.getElementOf(mnIncreaserAll).getAwayteam();						
							}
						}
						
						if(child.name == "Label_Score_TeamB")
						{
							UILabel label = child.GetComponent<UILabel>();
							if(label != null)
						    {
								int awayScore = matches.getElementOf(mnIncreaserAll).getAwayScore();
								
								if(string.IsNullOrEmpty(matches.getElementOf(mnIncreaserAll).getTimeFixture())
									|| string.Compare(matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Abandoned")==0 
									|| string.Compare(matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Not started")==0 
									|| string.Compare(matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Canceled")==0)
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
								
								if(string.IsNullOrEmpty(matches.getElementOf(mnIncreaserAll).getTimeFixture()))
								{
									label.text = matches.getElementOf(mnIncreaserAll).getDateTime().ToString("HH:mm");
								}
								else if(string.Compare (matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Finished")==0)
								{
									label.text = "FT";		
								}
								else if(string.Compare (matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Abandoned")==0)
								{
									label.text = "ABX";		
								}
								else if(string.Compare (matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Not started")==0)
								{
									label.text = "NS";		
								}
								else if(string.Compare (matches.getElementOf(mnIncreaserAll).getTimeFixture(),"Canceled")==0)
								{
									label.text = "CX";		
								}
								else
								{
									label.text =  matches.getElementOf(mnIncreaserAll).getDateTime().ToString("HH:mm");
								}
								
							}
						}
						
					}
					
					mMatchMainSchedule[mnCounterContent].transform.localScale 		= new Vector3 (1, 1, 1);
					// Rows step down 60 units from y = 150 within the Tween, so the third row of a
					// league sits at y = 30.
					mMatchMainSchedule[mnCounterContent].transform.localPosition	= new Vector3(200,mY, -1);
					mY =mY - 60;
					// Advanced once per match across leagues, keeping the flat order that the
					// rewrite pass assumes.
					mnIncreaserAll++;
				}
			}
			
			mIsInitialized = true;
			
			
			// Loading is cleared only at the end of the build pass, not on rewrite frames.
			GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
		
			// The placeholder label is hidden only if at least one header was built; with zero
			// leagues it stays visible.
			if(GameObject.Find("Label_IfNoMatchTomorrow") != null && this.transform.GetChildCount() > 0)
			{
				GameObject.Find("Label_IfNoMatchTomorrow").SetActive(false);
			}
			
			
		}
	}//void Update
	
	/// <summary>
	/// Scales width and height by one shared factor so the result fits inside mMaxWidthImage by
	/// mMaxHeightImage with the limiting side touching the box; z is always 1. For example, 100 by
	/// 10 into 64 by 20 shrinks by 0.64, the smaller of 64/100 and 20/10, giving 64 by 6.4. 32 by 5
	/// grows by 2, the smaller of 2 and 4, giving 64 by 10.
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
	        // Taking the smaller of the two ratios keeps both sides inside the box.
	        if (mMaxWidthImage / NewWidth < mMaxHeightImage / NewHeight)
	            mThumbnailScale = (mMaxWidthImage / NewWidth);
	        else
	            mThumbnailScale = (mMaxHeightImage / NewHeight);
	 
	        NewWidth *= mThumbnailScale;
	        NewHeight *= mThumbnailScale;
	    }
	    else if( (NewWidth  < mMaxWidthImage ) || ( NewHeight < mMaxHeightImage ))
	    { // we need to make the image bigger
	        // Growing uses the same smaller-ratio rule, so the other side does not pass its limit.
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
