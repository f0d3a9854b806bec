/*
 * Builds the list of match events (goals, yellow and red cards for both teams) under this object
 * from a MatchDetail request for the match id stored in PlayerPrefs. Start looks up the sibling
 * panels and sends the first request. While the head-to-head panel reports the match unfinished
 * and Main signals a refresh, Update destroys the old rows and requests again. A handshake then
 * clears this panel's, the statistics panel's and Main's flags together once both panels have
 * refreshed. When a reply with data arrives, each detail string goes into a minute-by-column table
 * and one prefab row is made per entry, latest minute first.
 */
using UnityEngine;
using SoccerData;

public class MainSchedule_Head : MonoBehaviour {

	private const string msType = "EVENT";

	/// <summary>
	/// Count of detail entries read in the last build, empty ones included; it sizes mEventMatch.
	/// </summary>
	private int mMaxEventMatch;
	/// <summary>
	/// Set true after a reply with data is shown and never cleared in this class.
	/// </summary>
	private bool mEventLoaded = false;
	private GameObject[] mEventMatch; //display match event


	private GameObject mLabelUnavailable; //Label_ThereIsNotInfoToDisplay
	private GameObject mFullTime_Events;
	private GameObject mTimeEvent;
	private GameObject mTimeCD;

	MatchDetail matchDetail = null;
	private MainSchedule_H2H mH2H;
	/// <summary>
	/// Highest minute the table holds; rows are read back from this minute down to 0.
	/// </summary>
	private int maxMinutesGame = 120;
	/// <summary>
	/// Number of columns; each detail entry across all six lists takes its own column, so the
	/// combined count has to stay below this.
	/// </summary>
	private int maxEventGame = 50;
	private Main mMain;
	private MainSchedule_Statistics mStats;

	public string mErrMessage;
	/// <summary>
	/// Set after a refresh request; cleared only by the handshake in Update, once statistics are
	/// also done and Main is still ready.
	/// </summary>
	public bool mDoneUpdatingEvents = false;

	public bool IsEventLoaded(){
		return (mEventLoaded);
	}

	private void Start(){
		mStats = GameObject.Find("UIGridStatistic").GetComponent<MainSchedule_Statistics>();
		mDoneUpdatingEvents = false;
		mMain = GameObject.Find ("Anchor").GetComponent<Main>();
		// The component stays on this object, so later refreshes call init on the same instance.
		matchDetail = gameObject.AddComponent("MatchDetail") as MatchDetail;
		matchDetail.init(PlayerPrefs.GetString("matchid"),msType, ref mErrMessage);
		mH2H = GameObject.Find("Panel_H2H").GetComponent<MainSchedule_H2H>();
		mTimeCD = GameObject.Find ("LabelCDIfEventNotAvailable");
		mTimeEvent = GameObject.Find ("LabelTimeIfEventNotAvailable");
		mLabelUnavailable = GameObject.Find ("LabelIfEventNotAvailable");
		mFullTime_Events = gameObject.transform.FindChild("FullTime_Events").gameObject;
		mFullTime_Events.SetActive(false);
		if(!string.IsNullOrEmpty(mErrMessage)){
			return;
		}
	}

	private void Update(){

		// Because mDoneUpdatingEvents stays true until the handshake below resets it, this block
		// runs at most once per Main refresh.
		if(mH2H.isMatchFinish()==false && mMain.mReadyforUpdate==true && mDoneUpdatingEvents == false){
			print ("Updating events....");
			// FullTime_Events is kept because Start looks it up only once; every other child is an
			// event row built below.
			foreach(Transform child in transform){
				if(child.gameObject != mFullTime_Events)
					Destroy(child.gameObject);
			}
			matchDetail.init(PlayerPrefs.GetString("matchid"),msType, ref mErrMessage);
			mDoneUpdatingEvents = true;

		}

		// Clearing Main's flag stops the refresh block above from firing again until Main sets it
		// once more.
		if(mStats.mDoneUpdatingStatistics == true &&  mDoneUpdatingEvents == true &&  mMain.mReadyforUpdate==true){
			mStats.mDoneUpdatingStatistics = false;
			mDoneUpdatingEvents = false;
			mMain.mReadyforUpdate = false;
		}

		// isDone is true once per reply, so the rows are built once; a refresh destroys them above
		// before asking again.
		if(matchDetail.isDone() && matchDetail.isDataAvailable()){

			string[] home_goaldetail = matchDetail.getHomeGoalDetail();
			string[] away_goaldetail = matchDetail.getAwayGoalDetail();
			string[] home_yellowCarddetail = matchDetail.getHomeYellowCardDetail();
			string[] away_yellowCarddetail = matchDetail.getAwayYellowCardDetail();
			string[] home_redCarddetail = matchDetail.getHomeRedCardDetail();
			string[] away_redCarddetail = matchDetail.getAwayRedCardDetail();
			int tmpMin=0;
			int index=0;
			string tmpPlayer = "player";

			//let's try an array. X : minute pitch. Y: events with comment
			
			string[,] eventsByMinute = new string[maxMinutesGame+1,maxEventGame]; //2D arr
			// Details are expected as minute, apostrophe and colon, then player: "23': Smith"
			// splits into "23" and " Smith", giving tmpMin 23 and the entry "Smith,1" at [23,
			// index].
			string[] separator ={"':"}; //single-quote for any delimit					
			// Odd codes are home and even codes away: 1/2 goals, 3/4 yellow cards, 5/6 red cards;
			// the layout below switches on them.
			string type = "1"; // 1:home goal 2:away goal 3:home ylw
			
			//home goal
			foreach (string detail in home_goaldetail) {
				if (! string.IsNullOrEmpty (detail)) {

					string[] tmp = detail.Split(separator,System.StringSplitOptions.None);
					// If the minute does not parse, TryParse leaves tmpMin at 0, so the event is
					// stored under minute 0.
					int.TryParse(tmp[0],out tmpMin);
					tmpPlayer = tmp[1].TrimStart();
					eventsByMinute[tmpMin,index] = tmpPlayer + "," + type;
				}
				// index also advances for empty entries and is never reset between lists, so two
				// events in the same minute never overwrite each other.
				index += 1;
			}
			//away goal
			type = "2";
			foreach (string detail in away_goaldetail) {				
								
				if (! string.IsNullOrEmpty (detail)) {
					string[] tmp = detail.Split(separator,System.StringSplitOptions.None);
					int.TryParse(tmp[0],out tmpMin);
					tmpPlayer = tmp[1].TrimStart();
					eventsByMinute[tmpMin,index] = tmpPlayer + "," + type;
				}
				index += 1;
			}
			//home ylw
			type = "3";
			foreach (string detail in home_yellowCarddetail) {				
								
				if (! string.IsNullOrEmpty (detail)) {
					string[] tmp = detail.Split(separator,System.StringSplitOptions.None);
					int.TryParse(tmp[0],out tmpMin);
					tmpPlayer = tmp[1].TrimStart();
					eventsByMinute[tmpMin,index] = tmpPlayer + "," + type;
				}
				index += 1;
			}			
			//away ylw
			type = "4";
			foreach (string detail in away_yellowCarddetail) {				
								
				if (! string.IsNullOrEmpty (detail)) {
					string[] tmp = detail.Split(separator,System.StringSplitOptions.None);
					int.TryParse(tmp[0],out tmpMin);
					tmpPlayer = tmp[1].TrimStart();
					eventsByMinute[tmpMin,index] = tmpPlayer + "," + type;
				}
				index += 1;
			}			
			//home red
			type = "5";
			foreach (string detail in home_redCarddetail) {				
								
				if (! string.IsNullOrEmpty (detail)) {
					string[] tmp = detail.Split(separator,System.StringSplitOptions.None);
					int.TryParse(tmp[0],out tmpMin);
					tmpPlayer = tmp[1].TrimStart();
					eventsByMinute[tmpMin,index] = tmpPlayer + "," + type;
				}
				index += 1;
			}			
			//away red
			type = "6";
			foreach (string detail in away_redCarddetail) {				
								
				if (! string.IsNullOrEmpty (detail)) {
					string[] tmp = detail.Split(separator,System.StringSplitOptions.None);
					int.TryParse(tmp[0],out tmpMin);
					tmpPlayer = tmp[1].TrimStart();
					eventsByMinute[tmpMin,index] = tmpPlayer + "," + type;
				}
				index += 1;
			}			
			// Each row sits 120 units below the previous one, starting at -120.
			float objH = -120;
			float objDiff = -120;	
			
			if(index>0){
				
				mMaxEventMatch = index;
				mEventMatch = new GameObject[mMaxEventMatch];
				int cont=0;
				// Walking minutes downward lists the latest events first; within one minute higher
				// columns come first, so entries from later lists (cards) appear before goals.
				for(int n=maxMinutesGame;n>=0;n--){
					for(int i=maxEventGame-1;i>=0;i--){
						if(!string.IsNullOrEmpty(eventsByMinute[n,i])){
							print (n+","+i +" :"+eventsByMinute[n,i]);
							mEventMatch[cont] = (GameObject)Instantiate (Resources.Load("Schedules/PrefabSchedule_Events")); 
							mEventMatch[cont].transform.parent = this.transform;
							// Rows are named by minute plus one, so an event at minute 23 becomes
							// Event24, and rows in the same minute share a name.
							mEventMatch[cont].name = "Event" + (n+1);
							mEventMatch[cont].transform.localScale = new Vector3(1F, 1F, 1F);	
							mEventMatch[cont].transform.localPosition = new Vector3(0, objH, 0);	
							// The stored value is "player,type", so a player name containing a
							// comma would make eventParts[1] part of the name.
							string[] eventParts = eventsByMinute[n,i].Split(",".ToCharArray());
							type = eventParts[1];	
							foreach (Transform child in mEventMatch[cont].transform) {								
								if(child.name == "Label"){
									UILabel myLabel = child.GetComponent<UILabel>();
									myLabel.text = eventParts[0];									
									// Away events (2, 4, 6) move the player label right and pin it
									// at its top-right corner; home events keep the prefab layout.
									if(string.Compare(type, "2") == 0){
										child.transform.localPosition = new Vector3(140, 15, 0);									
										myLabel.pivot = UIWidget.Pivot.TopRight;
									}else if(string.Compare(type, "4") == 0){
										child.transform.localPosition = new Vector3(140, 15, 0);									
										myLabel.pivot = UIWidget.Pivot.TopRight;
									}else if(string.Compare(type, "6") == 0){
										child.transform.localPosition = new Vector3(140, 15, 0);									
										myLabel.pivot = UIWidget.Pivot.TopRight;
									}
								} 									
								if(child.name == "Label_MinsHome"){
									UILabel myLabel = child.GetComponent<UILabel>();
									child.gameObject.SetActive(false);
									// Both branches show the minute label; for away events it is
									// also moved to x 185.
									if(string.Compare(type, "1") == 0 || string.Compare(type, "3") == 0 || string.Compare(type, "5") == 0){
										child.gameObject.SetActive(true);
									}else{
										child.gameObject.SetActive(true);
										child.transform.localPosition = new Vector3(185, 0, -2);
									}		
									myLabel.text = n.ToString();
								} 
								
								// Away minutes are shown through Label_MinsHome, so this label and
								// the substitution labels stay hidden.
								if(child.name == "Label_MinsAway"){
									UILabel myLabel = child.GetComponent<UILabel>();
									child.gameObject.SetActive(false);
								} 	
								if(child.name == "Label_SubsIn"){
									child.gameObject.SetActive(false);
								} 	
								if(child.name == "Label_SubsOut"){
									child.gameObject.SetActive(false);
								}	

								if(child.name == "HomeTeamIcon"){
									var sp = child.GetComponent<UISprite>();
									if(sp!=null){	
										switch(type){
										case "1":
											child.gameObject.SetActive(true);
											sp.spriteName = "SS_Icons_Goal";
											child.transform.localScale = new Vector3(133, 100, 1);	
											break;
											
										case "3":
											child.gameObject.SetActive(true);
											sp.spriteName = "SS_Icons_YellowCard";
											child.transform.localScale = new Vector3(133, 100, 1);	
											break;
											
										case "5":	
											child.gameObject.SetActive(true);
											sp.spriteName = "SS_Icons_RedCard";
											child.transform.localScale = new Vector3(133, 100, 1);	
											break;
											
										default:
											child.gameObject.SetActive(false);
											break;
											
										}									
										
									}
								}
								if(child.name == "AwayTeamIcon"){
									var sp = child.GetComponent<UISprite>();
									if(sp!=null){	
										switch(type){
										case "2":
											child.gameObject.SetActive(true);
											sp.spriteName = "SS_Icons_Goal";
											// The negative x scale mirrors the away icon
											// horizontally.
											child.transform.localScale = new Vector3(-133, 100, 1);	
											break;
											
										case "4":
											child.gameObject.SetActive(true);
											sp.spriteName = "SS_Icons_YellowCard";
											child.transform.localScale = new Vector3(-133, 100, 1);	
											break;
											
										case "6":	
											child.gameObject.SetActive(true);
											sp.spriteName = "SS_Icons_RedCard";
											child.transform.localScale = new Vector3(-133, 100, 1);	
											break;
											
										default:
											child.gameObject.SetActive(false);
											break;
											
										}									
										
									}
								}
							}
							cont += 1;
							objH = objH + objDiff;
						}		
						
					}
				}
			}
			
			// These run for any reply with data, even when every list was empty and no rows were
			// made.
			mLabelUnavailable.SetActive(false);
			mFullTime_Events.SetActive(true);
			mEventLoaded = true;			
		}

	}

}
