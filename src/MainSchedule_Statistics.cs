/*
 * Shows four home-versus-away comparison bars for the current match, using a Statistics component
 * it adds to itself. Start sends the first request by match id. Update sends it again while
 * MainSchedule_H2H reports the match unfinished and Main signals ready, clearing the old bars
 * first, and builds new bars whenever a reply is done. mDoneUpdatingStatistics latches after one
 * refresh, so a single ready signal sends one request. generatePercentageBar lays out each bar and
 * returns the y for the next one.
 */
using UnityEngine;
using SoccerData;

public class MainSchedule_Statistics : MonoBehaviour {
	
	private int mMaxStatsMatch;
	public  bool      mDoneUpdatingStatistics;
	private bool mStatisticLoaded;
		
	public SoccerData.Statistics    statistics;

	public string errMessage;

	private GameObject mLabelUnavailable;
	
	private Main mMain;
	private MainSchedule_H2H mH2H;
	
	public bool IsStatisticLoaded()
	{
		return mStatisticLoaded;	
	}
	
	// Use this for initialization
	void Start () {	
		
		mMain = GameObject.Find("Anchor").GetComponent<Main>();
		// The H2H panel's isMatchFinish result gates the refreshes in Update.
		mH2H = GameObject.Find("Panel_H2H").GetComponent<MainSchedule_H2H>();
		
		mDoneUpdatingStatistics = false;
		statistics = gameObject.AddComponent("Statistics")  as SoccerData.Statistics;
		statistics.init(PlayerPrefs.GetString("matchid"), ref errMessage);
		
		mLabelUnavailable = GameObject.Find("LabelIfStatisticUnavailable");
		
		
		 if(!string.IsNullOrEmpty(errMessage))
	        {
	    	return;
	     }
	}
	
	// Update is called once per frame
	void Update () {  
		
		// MainSchedule_Head clears mDoneUpdatingStatistics once both refreshes are sent, so this
		// runs once per ready signal.
		if (!mH2H.isMatchFinish() && mMain.mReadyforUpdate && mDoneUpdatingStatistics == false) {
				
				print ("Updating Statistics....");
				
				// Destroy takes effect at the end of the frame, so the old bars still exist during
				// this frame. New bars are built only once the new reply is done.
				foreach (Transform child in transform)
 				{
		        	Destroy(child.gameObject);                                                
 				}
 
 				statistics.init(PlayerPrefs.GetString("matchid"), ref errMessage);  
 					
				mDoneUpdatingStatistics = true;					
		}
		 
		
		 // isDone is true once per reply, so the bars are built once; a refresh destroys them above.
		 if(statistics.isDone())																				
		{   				
			
			// A flag other than 1 shows the unavailable label but still marks the statistics
			// loaded, so a caller polling IsStatisticLoaded stops waiting in either case.
			if (statistics.getDataAvailableFlag() == 1)
			{		
					
					float mPosition 	= 0;
					float mPercentage   = 0.5f;
					string mLabelA;
					string mLabelB;
					
					
					// One side above zero is enough; with none the bar defaults to an even 50/50
					// and a zero total is never divided by.
					if (statistics.getHomeShots() > 0 || statistics.getAwayShots() > 0)
					{
						// The bar uses float division, but the labels use integer division, so the
						// two labels can add up to less than 100. For example, 1 home shot and 2
						// away give a bar value of 0.333 with labels "33%" and "66%".
						mPercentage = (float)statistics.getHomeShots() / ((float)statistics.getHomeShots()+(float)statistics.getAwayShots());
						mLabelA = (statistics.getHomeShots()*100/(statistics.getHomeShots()+statistics.getAwayShots())).ToString()+"%";
						mLabelB = (statistics.getAwayShots()*100/(statistics.getHomeShots()+statistics.getAwayShots())).ToString()+"%";
					}
					else
					{
						mPercentage = 0.5f;
						mLabelA = "50%";
						mLabelB = "50%";
					}
									
					// mPosition is passed through all four calls, so the bars land at y 0, -90,
					// -180 and -270.
					mPosition = generatePercentageBar("Shots", mLabelA, mLabelB, mPercentage, mPosition);
					
					if (statistics.getHomeShotsOnGoal() > 0 || statistics.getAwayShotsOnGoal() > 0)
					{
						mPercentage = (float)statistics.getHomeShotsOnGoal() / ((float)statistics.getHomeShotsOnGoal()+(float)statistics.getAwayShotsOnGoal());
						mLabelA = (statistics.getHomeShotsOnGoal()*100/(statistics.getHomeShotsOnGoal()+statistics.getAwayShotsOnGoal())).ToString()+"%";
						mLabelB = (statistics.getAwayShotsOnGoal()*100/(statistics.getHomeShotsOnGoal()+statistics.getAwayShotsOnGoal())).ToString()+"%";
					}
					else
					{
						mPercentage = 0.5f;
						mLabelA = "50%";
						mLabelB = "50%";
					}
					
					mPosition = generatePercentageBar("Shot On Goal", mLabelA, mLabelB, mPercentage, mPosition);
					
					if (statistics.getHomeSaves() > 0 || statistics.getAwaySaves() > 0)
					{
						mPercentage = (float)statistics.getHomeSaves() / ((float)statistics.getHomeSaves()+(float)statistics.getAwaySaves()); 
						mLabelA =  (statistics.getHomeSaves()*100/(statistics.getHomeSaves()+statistics.getAwaySaves())).ToString()+"%";
						mLabelB =  (statistics.getAwaySaves()*100/(statistics.getHomeSaves()+statistics.getAwaySaves())).ToString()+"%";
					}
					else
					{
						mPercentage = 0.5f;
						mLabelA = "50%";
						mLabelB = "50%";
					}
					
					mPosition = generatePercentageBar("Saves", mLabelA, mLabelB, mPercentage, mPosition);
					
					if (statistics.getHomeCorners() > 0 || statistics.getAwayCorners() > 0)
					{
						mPercentage = (float)statistics.getHomeCorners() / ((float)statistics.getHomeCorners()+(float)statistics.getAwayCorners());
						mLabelA =  (statistics.getHomeCorners()*100/(statistics.getHomeCorners()+statistics.getAwayCorners())).ToString()+"%";
						mLabelB =  (statistics.getAwayCorners()*100/(statistics.getHomeCorners()+statistics.getAwayCorners())).ToString()+"%";
					}
					else
					{
						mPercentage = 0.5f;
						mLabelA = "50%";
						mLabelB = "50%";
					}
					
					mPosition = generatePercentageBar("Corners", mLabelA, mLabelB, mPercentage, mPosition);
					
					mLabelUnavailable.SetActive(false);
					mStatisticLoaded = true;
			}
			else
			{
					// Same path as a successful reply except that no bars are built.
					mLabelUnavailable.SetActive(true);
					mStatisticLoaded = true;
			}
		}
	}
	
	/// <summary>
	/// Instantiates one statistics item prefab under this object at y position and names it
	/// labelname plus " Bar". It sets the slider to prcntge and the three labels, each found by
	/// child name, then returns position moved down 90 for the next bar.
	/// </summary>
	private float generatePercentageBar(string labelname, string homelabel, string awaylabel, float prcntge, float position)
	{
		
		GameObject mPrefabStats;
		
		float space_dif = -90.0f;
		
		mPrefabStats = (GameObject)Instantiate(Resources.Load("Schedules/PrefabSchedule_Statistics_Item"));
		mPrefabStats.transform.parent = transform;
		mPrefabStats.transform.localScale   = new Vector3(1,1,1);
		mPrefabStats.transform.localPosition  = new Vector3(0,position,0);
		mPrefabStats.name = labelname + " Bar";
		
		 foreach (Transform child in mPrefabStats.transform)
			{ 				
			   if(child.name ==  "Progress Bar")
			   {                         
			       UISlider bar = child.GetComponent<UISlider>();					
 			       bar.sliderValue = prcntge;					
			   }
			   
			   if(child.name ==  "Stats_Name_Label")
			   {                         
			       UILabel label = child.GetComponent<UILabel>();					
 			       label.text = labelname;				
			   }
			   
			   if(child.name ==  "TeamA_Label")
			   {                         
			       UILabel label = child.GetComponent<UILabel>();					
 			       label.text = homelabel;					
			   }
			   
			   if(child.name ==  "TeamB_Label")
			   {                         
			       UILabel label = child.GetComponent<UILabel>();					
 			       label.text = awaylabel;					
			   }
			}
		
		position = position + space_dif;	
		
		return position;
		
	}
}
