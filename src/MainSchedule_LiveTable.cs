/*
 * Builds a league table under this object from a LeagueStandings component it adds to itself.
 * Start picks the query from the active scene held by Main and passes errMessage by reference.
 * Update waits for isDone and, on that frame, instantiates one row prefab per standing, stacks the
 * rows downward and fills their labels by child name. Other scripts poll IsLiveTableLoaded, which
 * turns true only after the rows are built.
 */
using UnityEngine;
using System.Text;
using SoccerData;

public class MainSchedule_LiveTable : MonoBehaviour {
	
	private int mMaxLiveTable;
	private int mMaxLength;
	private int mNameCut;
	private bool mLiveTableLoaded;
	
	public LeagueStandings   leagueStandings;
	
	private GameObject mLabelUnavailable;
	
	private GameObject[] mLiveTable;
	private string errMessage;
	private float mHeight;
	private string mTeamName;
	
	private Main mScriptMain;
	
	/// <summary>
	/// Vertical step between rows. mHeight starts at 0, so rows land at y 0, -50, -100 and so on.
	/// </summary>
	private float mSpace_dif = -50.0f;
	
	public bool IsLiveTableLoaded()
	{
		return mLiveTableLoaded;	
	}
	
	// Use this for initialization
	void Start () {
	
		mScriptMain = GameObject.Find("Anchor").GetComponent<Main>();
		mMaxLength = 18;
		mNameCut =15;
		
		leagueStandings  	= gameObject.AddComponent("LeagueStandings")  as LeagueStandings;
		
		// The sub-teams screen queries by a team id stored as an int, the sub-competition screen
		// by a league id string, and any other scene by the current match id. All three values
		// come from PlayerPrefs keys that are set outside this class.
		if (mScriptMain.mActiveScene == SceneName.SCENE_SUB_TEAMS)
		{
			leagueStandings.byTeamID(PlayerPrefs.GetInt("teamidreq").ToString(), ref errMessage);  		
		}
		else if (mScriptMain.mActiveScene == SceneName.SCENE_SUB_COMPETITION)
		{
			 leagueStandings.byLeague(PlayerPrefs.GetString("matchidcompetition"), ref errMessage);
		}
		else
		{  		
			leagueStandings.init(PlayerPrefs.GetString("matchid"), ref errMessage);  		
		}
		
		// Kept so Update can hide it once the rows exist.
		mLabelUnavailable = GameObject.Find("LabelIfLiveTableIsUnavailable");
		
		if(!string.IsNullOrEmpty(errMessage))
        {
	    	return;
		}
				
	}
	
	// Update is called once per frame
	void Update () { 		
 		
		// isDone is true once, when the reply is parsed, so the rows are built once.
		if(leagueStandings.isDone()) 																			
		{   
			// The array is sized from the reply. A size of zero builds no rows, but the
			// unavailable label is still hidden and the table is still marked loaded.
			mMaxLiveTable = leagueStandings.getSize();  
		    mLiveTable = new GameObject[mMaxLiveTable];
			 
			for (int i=0; i < mMaxLiveTable; i++)
			{
				mLiveTable[i] = (GameObject)Instantiate(Resources.Load("Schedules/PrefabSchedule_LiveTable"));			
				mLiveTable[i].transform.parent = transform;
				mLiveTable[i].transform.localScale   = new Vector3(1,1,1);
				// Each row is placed at the running mHeight, which moves down only after the row's
				// labels are filled.
				mLiveTable[i].transform.localPosition  = new Vector3(0,mHeight,0);
				mLiveTable[i].name = "LiveTable_item" + i;
				 
				// Children are matched by exact name. A child whose name matches none of these
				// keeps whatever the prefab gave it, and a matching child without a UILabel is
				// skipped.
				foreach (Transform child in mLiveTable[i].transform)
				{ 							   
				   if(child.name ==  "Team_Name")
				   {                         
				       UILabel label_team_name = child.GetComponent<UILabel>();					
     			       if(label_team_name != null) { 
						   
						   // Names longer than mMaxLength (18) are cut to their first mNameCut
						   // (15) characters plus "...", so a 20-character name becomes 18
						   // characters. Names of 16 to 18 characters are kept whole.
						   if (leagueStandings.getElementOf(i).getTeamname().Length > mMaxLength)
							{
								mTeamName = leagueStandings.getElementOf(i).getTeamname().Substring(0, mNameCut) + "...";
							}
							else
							{
								mTeamName = leagueStandings.getElementOf(i).getTeamname();
							}
						   
						 label_team_name.text = mTeamName; 
				  	   }
				   }
				   
				    
				   if(child.name ==  "PLD")
				   {                         
				       UILabel label_team_played = child.GetComponent<UILabel>();					
     			       if(label_team_played != null) { label_team_played.text   =  leagueStandings.getElementOf(i).getPlayed().ToString();}
				   }
				   
				    
				   if(child.name ==  "A")
				   {                         
				       UILabel label_team_A = child.GetComponent<UILabel>();					
     			       if(label_team_A != null) { label_team_A.text   = leagueStandings.getElementOf(i).getAgainst().ToString();}
				   } 
				   
				    
				   if(child.name ==  "D")
				   {                         
				       UILabel label_team_D = child.GetComponent<UILabel>();					
     			       if(label_team_D != null) { label_team_D.text   = leagueStandings.getElementOf(i).getDraw().ToString();}
				   } 
				   
				    
				   if(child.name ==  "GD")
				   {                         
				       UILabel label_team_GD = child.GetComponent<UILabel>();					
     			       if(label_team_GD != null) { label_team_GD.text   = leagueStandings.getElementOf(i).getFor().ToString();}
				   } 
				   
				    
				   if(child.name ==  "L")
				   {                         
				       UILabel label_team_L = child.GetComponent<UILabel>();					
     			       if(label_team_L != null) { label_team_L.text   =  leagueStandings.getElementOf(i).getLost().ToString();}
				   } 
				   
				    
				   if(child.name ==  "W")
				   {                         
				       UILabel label_team_W = child.GetComponent<UILabel>();					
     			       if(label_team_W != null) { label_team_W.text  =   leagueStandings.getElementOf(i).getWon().ToString();}
				   } 
				   
				    
				   if(child.name ==  "PTS")
				   {                         
				       UILabel label_team_PTS = child.GetComponent<UILabel>();					
     			       if(label_team_PTS != null) { label_team_PTS.text   =  leagueStandings.getElementOf(i).getPoint().ToString();}
				   } 
				   
				   if(child.name ==  "Number")
				   {                         
				       UILabel label_team_Number = child.GetComponent<UILabel>();					
     			       // The rank is the loop index plus one, so the displayed order follows the
     			       // order in which getElementOf returns standings.
     			       if(label_team_Number != null) { label_team_Number.text   =  (i + 1).ToString();}
				   }
				}
			
				mHeight = mHeight + mSpace_dif;
			}  
			
			mLabelUnavailable.SetActive(false);            
			mLiveTableLoaded = true;
		}
	 }
}
