/*
 * Fills a match lineup panel with both teams' players once match data of type LINEUP has arrived.
 * Start attaches a MatchDetail component, asks it for the match whose id is stored under "matchid"
 * in PlayerPrefs, and sets up the slot arrays. Update waits until that component reports done. It
 * then copies each team's defence, midfield and attack names into one ordered list, creates one
 * prefab item per outfield slot and writes a shortened name into each. Finally it moves those
 * items, found again by their generated names, to fixed panel coordinates chosen by each team's
 * formation string, and hides the panel in favour of the unavailable label when the home keeper
 * data is null.
 */
using UnityEngine;
using System;
using System.Collections;
using SoccerData;

/// <summary>
/// Start calls ResetPosition on a UIDraggablePanel read from this object's parent, so the parent
/// needs that component; the created lineup items become children of this object.
/// </summary>
public class MainSchedule_LineUp : MonoBehaviour {
	
	///constant
	private const string msType = "LINEUP";

	//setup Lineup
	private int mMaxFieldPlayer;	
	/// <summary>
	/// Scene object found by name in Start. Update hides it once the data arrives and shows it
	/// again when the home keeper array is null.
	/// </summary>
	private GameObject mLabelUnvailable;	
	/// <summary>
	/// Created lineup items per team, indexed by slot. Update fills only indices 2 to 11, so 0 and
	/// 1 stay null because the keepers are scene objects.
	/// </summary>
	private GameObject[] mLineUpTeam1;  private GameObject[] mLineUpTeam2;
	private string[] mLineupFormation;	
	private string mCurrentLineupFormation;	
	/// <summary>
	/// Formation strings read from the match data. Each selects a case in its team's switch, and
	/// any string not listed there falls to that switch's default layout.
	/// </summary>
	private string mHomeLineupFormation;	private string mAwayLineupFormation;
	
	//data section
	private MatchDetail mMatchDetail;
	/// <summary>
	/// Filled through the ref argument of init in Start.
	/// </summary>
	private string mErrorMessage;
	/// <summary>
	/// Set in Update on the first frame the data is done, whether or not lineups were present.
	/// </summary>
	private bool mLineUpLoaded;
	
	/// <summary>
	/// Lets other scripts poll whether Update has processed the match data; it returns false until
	/// then.
	/// </summary>
	public bool IsLineUpLoaded(){
		return mLineUpLoaded;	
	}
	
	/// <summary>
	/// Runs before the first Update, so mMatchDetail and the slot arrays exist by the time Update
	/// reads them.
	/// </summary>
	void Start () {
		// The component is added by type name and cast. Update calls isDone on it every frame, so
		// it has to be attached here.
		mMatchDetail = this.gameObject.AddComponent("MatchDetail") as MatchDetail;
		// The request is keyed by the match id stored in PlayerPrefs and by the "LINEUP" type; any
		// error text lands in mErrorMessage.
		mMatchDetail.init(PlayerPrefs.GetString("matchid"), msType, ref mErrorMessage);
		mLabelUnvailable = GameObject.Find("LabelIfLineUpUnavailable");
		// Twelve gives array indices 0 to 11. Because the loops start at 2, each team gets ten
		// created outfield items, named Player2 to Player11.
		mMaxFieldPlayer = 12;
		mLineUpTeam1 = new GameObject[mMaxFieldPlayer]; mLineUpTeam2 = new GameObject[mMaxFieldPlayer];
		mLineupFormation = new string[3];
		mLineupFormation[0] = "4-3-3";
		mLineupFormation[1] = "4-4-2";
		mLineupFormation[2] = "4-2-3-1";
		
		//reset position panel Lineup ke atas
		this.gameObject.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
		
		if (!string.IsNullOrEmpty (mErrorMessage)){
			return;
		}	
	}

	/// <summary>
	/// Polled every frame; nothing changes until the match detail reports done.
	/// </summary>
	void Update () {
		if (mMatchDetail.isDone ()) {
			// Per-team name lists in field order: defence, then midfield, then attack, then
			// padding.
			ArrayList listTeam1 = new ArrayList();
			ArrayList listTeam2 = new ArrayList();
			
			// Read on every done frame, before any null check, so the layout switches below run
			// even when the lineup arrays are null.
			mHomeLineupFormation = mMatchDetail.getHomeFormation();
			mAwayLineupFormation = mMatchDetail.getAwayFormation();
			
			// A null section counts as length 0, so its copy loop below is skipped. The same
			// pattern repeats for every section of both teams.
			int aDefLength; if(mMatchDetail.getHomeLineupDefense() == null){aDefLength = 0;} else {aDefLength = mMatchDetail.getHomeLineupDefense().Length;}
			int bDefLength; if(mMatchDetail.getAwayLineupDefense() == null){bDefLength = 0;} else {bDefLength = mMatchDetail.getAwayLineupDefense().Length;}
			
			int aMidLength; if(mMatchDetail.getHomeLineupMidfield() == null){aMidLength = 0;} else {aMidLength = mMatchDetail.getHomeLineupMidfield().Length;}
			int bMidLength; if(mMatchDetail.getAwayLineupMidfield() == null){bMidLength = 0;} else {bMidLength = mMatchDetail.getAwayLineupMidfield().Length;}
			
			int aForLength; if(mMatchDetail.getHomeLineupFoward() == null){aForLength = 0;} else {aForLength = mMatchDetail.getHomeLineupFoward().Length;}
			int bForLength; if(mMatchDetail.getAwayLineupFoward() == null){bForLength = 0;} else {bForLength = mMatchDetail.getAwayLineupFoward().Length;}
			
			// All name filling and item creation depends on the home keeper array. When it is null
			// no items are created, and the formation switches below find no Team1 or Team2
			// children to move.
			if (mMatchDetail.getHomeLineupGoalkeeper () != null) {
				//set player pertama
				GameObject.Find("Team1Player1_GK").transform.FindChild("PlayerName").GetComponent<UILabel>().text = mMatchDetail.getHomeLineupGoalkeeper()[0];
				// The away keeper label likewise takes element 0 of the away keeper array.
				GameObject.Find("Team2Player1_GK").transform.FindChild("PlayerName").GetComponent<UILabel>().text = mMatchDetail.getAwayLineupGoalkeeper()[0];
				
				//collecting data per team dgn sequence yg bener
				for(int i = 0; i < aDefLength; i++){
					listTeam1.Add(mMatchDetail.getHomeLineupDefense()[i]);
				}
				for(int i = 0; i < bDefLength; i++){
					listTeam2.Add(mMatchDetail.getAwayLineupDefense()[i]);
				}
				
				for(int i = 0; i < aMidLength; i++){
					listTeam1.Add(mMatchDetail.getHomeLineupMidfield()[i]);
				}
				for(int i = 0; i < bMidLength; i++){
					listTeam2.Add(mMatchDetail.getAwayLineupMidfield()[i]);
				}
	
				for(int i = 0; i < aForLength; i++){
					listTeam1.Add(mMatchDetail.getHomeLineupFoward()[i]);
				}
				for(int i = 0; i < bForLength; i++){
					listTeam2.Add(mMatchDetail.getAwayLineupFoward()[i]);
				}
	
				
				//kalo pemain kurang dari jumlah semestinya, sisanya diisi pemain yg ga ada
				for(int i = listTeam1.Count; i < 13; i++){
					listTeam1.Add("Player");
					// Logs each padded index to the Unity console.
					print(i);
				}
				// Two placeholders lead, for slots 0 and 1 (the keeper is a scene object), so slots 2
				// to 11 keep the reply's order: defence, midfield, attack.
				listTeam1.InsertRange(0, new string[] { "Player", "Player" });	
				
				// Same padding for the away list; an empty team ends as 15 "Player" entries.
				for(int i = listTeam2.Count; i < 13; i++){
					listTeam2.Add("Player");
					print(i);
				}
				listTeam2.InsertRange(0, new string[] { "Player", "Player" });
				
				
				
				// Creates home items for slots 2 to 11, named to match what the formation switch
				// looks for.
				for(int j = 2; j < mMaxFieldPlayer; j ++){
					// Loads the item prefab from Resources and instantiates a new copy for this
					// slot.
					mLineUpTeam1[j] = (GameObject)Instantiate (Resources.Load ("Schedules/PrefabSchedules_LineUpItem"));
					// Assigning transform.parent keeps the world scale, so localScale is reset to
					// 1 to make the item follow the panel's own scaling.
					mLineUpTeam1[j].transform.parent = this.transform; mLineUpTeam1[j].transform.localScale = new Vector3(1f, 1f, 1f);
					// The name carries the slot number, so slot 7 becomes "Team1Player7". The
					// formation switch finds items only by this exact name.
					mLineUpTeam1[j].name = "Team1Player" + j;
					
					// Enumerating a Transform visits only its direct children, so the PlayerName
					// label has to be a direct child of the prefab root.
					foreach(Transform t in mLineUpTeam1[j].transform){
						if(t.name == "PlayerName"){
							UILabel playerName = t.GetComponent<UILabel>();
							
							// Entries are strings from the match data or "Player" padding; an
							// empty string also shows as "Player".
							if(string.IsNullOrEmpty(listTeam1[j].ToString())){
								playerName.text = "Player";
							} 
							else {
								// Names are split on single spaces. With three or more parts, the
								// label is the uppercased first character of part 1, then ". ",
								// then part 2. An empty part 1 makes name[0] throw. Names with one
								// or two parts are shown unchanged.
								string[] nameSplit = listTeam1[j].ToString().Split (" ".ToCharArray ()); 
								// Example: "alpha beta gamma" splits into three parts and becomes
								// "B. gamma". "alpha beta gamma delta" also gives "B. gamma",
								// because parts after the third are dropped.
								if (nameSplit.Length > 2) {
									string name = nameSplit [1];
									string firstNameInit = name [0].ToString ();
									playerName.text = firstNameInit.ToUpper () + ". " + nameSplit [2];
								} else {
									// With one or two parts, the full original string is shown,
									// spaces kept.
									playerName.text = listTeam1[j].ToString();
								}
							}
				 		}
					}
				}
			
				// Away items are built the same way and named Team2Player2 to Team2Player11.
				for(int j = 2; j < mMaxFieldPlayer; j ++){
					mLineUpTeam2[j] = (GameObject)Instantiate (Resources.Load ("Schedules/PrefabSchedules_LineUpItem"));
					mLineUpTeam2[j].transform.parent = this.transform; mLineUpTeam2[j].transform.localScale = new Vector3(1f, 1f, 1f);
					mLineUpTeam2[j].name = "Team2Player" + j;
					
					foreach(Transform t in mLineUpTeam2[j].transform){
						// A child with this exact name gets a fixed jersey sprite name. The null
						// check skips it when that child has no UISprite.
						if(t.name == "Team1Cadangan1_jersey"){			
							UISprite jerseyCadangan = t.GetComponent<UISprite>();							
							if(jerseyCadangan != null){
								jerseyCadangan.spriteName = "SS_Icons_ClubJersey_RealMadrid";
							}
						} else if(t.name == "PlayerName"){
							UILabel playerName = t.GetComponent<UILabel>();
							
							if(string.IsNullOrEmpty(listTeam2[j].ToString())){
								playerName.text = "Player";
							} 
							else {
								// This uses the same shortening rule as the home team.
								string[] nameSplit = listTeam2[j].ToString().Split (" ".ToCharArray ()); 
								if (nameSplit.Length > 2) {
									string name = nameSplit [1];
									string firstNameInit = name [0].ToString ();
									playerName.text = firstNameInit.ToUpper () + ". " + nameSplit [2];
								} else {
									playerName.text = listTeam2[j].ToString();
								}
							}
						}
					}
				}
			}
			
			
			//setting formation per team
			switch(mHomeLineupFormation){
				// Home lines run from y -200 for the defence down to -420 or -440 for the last
				// line. Slot numbers follow the data order, so in this shared layout slots 6 to 8
				// form the -310 line and 9 to 11 the -420 line.
				case "4-1-2-3":
				case "4-1-2-1-2":
				case "4-3-3":				
					foreach(Transform t in this.transform){
						if(t.name == "Team1Player2"){ t.transform.localPosition = new Vector3(150f, -200f, 1f); }   
						if(t.name == "Team1Player3"){ t.transform.localPosition = new Vector3(60f, -200f, 1f); }   
						if(t.name == "Team1Player4"){ t.transform.localPosition = new Vector3(-60f, -200f, 1f); }   
						if(t.name == "Team1Player5"){ t.transform.localPosition = new Vector3(-150f, -200f, 1f); }   						
						if(t.name == "Team1Player6"){ t.transform.localPosition = new Vector3(100f, -310f, 1f); } 
						if(t.name == "Team1Player7"){ t.transform.localPosition = new Vector3(0f, -310f, 1f); }   
						if(t.name == "Team1Player8"){ t.transform.localPosition = new Vector3(-100f, -310f, 1f); }   
						if(t.name == "Team1Player9"){ t.transform.localPosition = new Vector3(0f, -420f, 1f); }
						if(t.name == "Team1Player10"){ t.transform.localPosition = new Vector3(100f, -420f, 1f); }
						if(t.name == "Team1Player11"){ t.transform.localPosition = new Vector3(-100f, -420f, 1f); }						
					}
					break;
				// Slots 6-9 make a line of four at -310 and slots 10-11 a pair at -420.
				case "4-2-2-2":
				case "4-4-2":
					foreach(Transform t in this.transform){
						if(t.name == "Team1Player2"){ t.transform.localPosition = new Vector3(150f, -200f, 1f); }   
						if(t.name == "Team1Player3"){ t.transform.localPosition = new Vector3(60f, -200f, 1f); }   
						if(t.name == "Team1Player4"){ t.transform.localPosition = new Vector3(-60f, -200f, 1f); }   
						if(t.name == "Team1Player5"){ t.transform.localPosition = new Vector3(-150f, -200f, 1f); }   
						if(t.name == "Team1Player6"){ t.transform.localPosition = new Vector3(150f, -310f, 1f); } 
						if(t.name == "Team1Player7"){ t.transform.localPosition = new Vector3(60f, -310f, 1f); }   
						if(t.name == "Team1Player8"){ t.transform.localPosition = new Vector3(-60f, -310f, 1f); }   
						if(t.name == "Team1Player9"){ t.transform.localPosition = new Vector3(-150f, -310f, 1f); }   
						if(t.name == "Team1Player10"){ t.transform.localPosition = new Vector3(100f, -420f, 1f); }
						if(t.name == "Team1Player11"){ t.transform.localPosition = new Vector3(-100f, -420f, 1f); }
					}
					break;
				// Lines of two, three and one: slots 6-7 at -270, 8-10 at -345 and slot 11 alone
				// at -420.
				case "4-2-3-1":
					foreach(Transform t in this.transform){
						if(t.name == "Team1Player2"){ t.transform.localPosition = new Vector3(150f, -200f, 1f); }   
						if(t.name == "Team1Player3"){ t.transform.localPosition = new Vector3(60f, -200f, 1f); }   
						if(t.name == "Team1Player4"){ t.transform.localPosition = new Vector3(-60f, -200f, 1f); }   
						if(t.name == "Team1Player5"){ t.transform.localPosition = new Vector3(-150f, -200f, 1f); }   
						if(t.name == "Team1Player6"){ t.transform.localPosition = new Vector3(-60f, -270f, 1f); } 
						if(t.name == "Team1Player7"){ t.transform.localPosition = new Vector3(60f, -270f, 1f); }   
						if(t.name == "Team1Player8"){ t.transform.localPosition = new Vector3(-100f, -345f, 1f); }   
						if(t.name == "Team1Player9"){ t.transform.localPosition = new Vector3(0f, -345f, 1f); }   
						if(t.name == "Team1Player10"){ t.transform.localPosition = new Vector3(100f, -345f, 1f); }
						if(t.name == "Team1Player11"){ t.transform.localPosition = new Vector3(0f, -420f, 1f); }
					}
					break;
				// Back three at x 100, 0, -100 for slots 2-4, then slots 5-6 at -270, 7-9 at -345
				// and 10-11 at -420. With three defenders in the data, slot 5 is the first
				// midfielder, which is why the second line starts there.
				case "3-5-1-1":
				case "3-4-2-1":
				case "3-5-2":
					foreach(Transform t in this.transform){
						if(t.name == "Team1Player2"){ t.transform.localPosition = new Vector3(100f, -200f, 1f); }   
						if(t.name == "Team1Player3"){ t.transform.localPosition = new Vector3(0f, -200f, 1f); }   
						if(t.name == "Team1Player4"){ t.transform.localPosition = new Vector3(-100f, -200f, 1f); }   
						if(t.name == "Team1Player5"){ t.transform.localPosition = new Vector3(-60f, -270f, 1f); }   
						if(t.name == "Team1Player6"){ t.transform.localPosition = new Vector3(60f, -270f, 1f); } 
						if(t.name == "Team1Player7"){ t.transform.localPosition = new Vector3(100f, -345f, 1f); }   
						if(t.name == "Team1Player8"){ t.transform.localPosition = new Vector3(-100f, -345f, 1f); }   
						if(t.name == "Team1Player9"){ t.transform.localPosition = new Vector3(0f, -345f, 1f); }   
						if(t.name == "Team1Player10"){ t.transform.localPosition = new Vector3(60f, -420f, 1f); }
						if(t.name == "Team1Player11"){ t.transform.localPosition = new Vector3(-60f, -420f, 1f); }
					}
					break;
				// Slots 6-9 make a line of four at -270, then slot 10 sits alone at -345 and slot
				// 11 alone at -420.
				case "4-4-1-1":
					foreach(Transform t in this.transform){
						if(t.name == "Team1Player2"){ t.transform.localPosition = new Vector3(150f, -200f, 1f); }   
						if(t.name == "Team1Player3"){ t.transform.localPosition = new Vector3(60f, -200f, 1f); }   
						if(t.name == "Team1Player4"){ t.transform.localPosition = new Vector3(-60f, -200f, 1f); }   
						if(t.name == "Team1Player5"){ t.transform.localPosition = new Vector3(-150f, -200f, 1f); }   
						if(t.name == "Team1Player6"){ t.transform.localPosition = new Vector3(60f, -270f, 1f); } 
						if(t.name == "Team1Player7"){ t.transform.localPosition = new Vector3(150f, -270f, 1f); }   
						if(t.name == "Team1Player8"){ t.transform.localPosition = new Vector3(-60f, -270f, 1f); }   
						if(t.name == "Team1Player9"){ t.transform.localPosition = new Vector3(-150f, -270f, 1f); }   
						if(t.name == "Team1Player10"){ t.transform.localPosition = new Vector3(0f, -345f, 1f); }
						if(t.name == "Team1Player11"){ t.transform.localPosition = new Vector3(0f, -420f, 1f); }
					}
					break;
				// Slot 10 is placed alone at -270, between the defence and the line of four formed
				// by slots 6-9 at -345; slot 11 sits alone at -420. The checks are independent
				// ifs, so their order in the loop body does not matter.
				case "4-1-4-1":
					foreach(Transform t in this.transform){
						if(t.name == "Team1Player2"){ t.transform.localPosition = new Vector3(150f, -200f, 1f); }   
						if(t.name == "Team1Player3"){ t.transform.localPosition = new Vector3(60f, -200f, 1f); }   
						if(t.name == "Team1Player4"){ t.transform.localPosition = new Vector3(-60f, -200f, 1f); }   
						if(t.name == "Team1Player5"){ t.transform.localPosition = new Vector3(-150f, -200f, 1f); }   
						if(t.name == "Team1Player10"){ t.transform.localPosition = new Vector3(0f, -270f, 1f); } 
						if(t.name == "Team1Player6"){ t.transform.localPosition = new Vector3(60f, -345f, 1f); }   
						if(t.name == "Team1Player7"){ t.transform.localPosition = new Vector3(150f, -345f, 1f); }   
						if(t.name == "Team1Player8"){ t.transform.localPosition = new Vector3(-60f, -345f, 1f); }   
						if(t.name == "Team1Player9"){ t.transform.localPosition = new Vector3(-150f, -345f, 1f); }   
						if(t.name == "Team1Player11"){ t.transform.localPosition = new Vector3(0f, -420f, 1f); }
					}
					break;
				// Slots 6-10 form a line of five at -345 with x 150, 75, 0, -75, -150, and slot 11
				// sits alone lower at -440.
				case "4-3-2-1":
				case "4-5-1":
					foreach(Transform t in this.transform){
						if(t.name == "Team1Player2"){ t.transform.localPosition = new Vector3(150f, -200f, 1f); }   
						if(t.name == "Team1Player3"){ t.transform.localPosition = new Vector3(60f, -200f, 1f); }   
						if(t.name == "Team1Player4"){ t.transform.localPosition = new Vector3(-60f, -200f, 1f); }   
						if(t.name == "Team1Player5"){ t.transform.localPosition = new Vector3(-150f, -200f, 1f); }   
						if(t.name == "Team1Player6"){ t.transform.localPosition = new Vector3(75f, -345f, 1f); } 
						if(t.name == "Team1Player7"){ t.transform.localPosition = new Vector3(150f, -345f, 1f); }   
						if(t.name == "Team1Player8"){ t.transform.localPosition = new Vector3(-75f, -345f, 1f); }   
						if(t.name == "Team1Player9"){ t.transform.localPosition = new Vector3(-150f, -345f, 1f); }   
						if(t.name == "Team1Player10"){ t.transform.localPosition = new Vector3(0f, -345f, 1f); }
						if(t.name == "Team1Player11"){ t.transform.localPosition = new Vector3(0f, -440f, 1f); }
					}
					break;
				// An unlisted or null home formation gets the same coordinates as the 4-1-4-1
				// case.
				default:
					foreach(Transform t in this.transform){
						if(t.name == "Team1Player2"){ t.transform.localPosition = new Vector3(150f, -200f, 1f); }   
						if(t.name == "Team1Player3"){ t.transform.localPosition = new Vector3(60f, -200f, 1f); }   
						if(t.name == "Team1Player4"){ t.transform.localPosition = new Vector3(-60f, -200f, 1f); }   
						if(t.name == "Team1Player5"){ t.transform.localPosition = new Vector3(-150f, -200f, 1f); }   
						if(t.name == "Team1Player10"){ t.transform.localPosition = new Vector3(0f, -270f, 1f); } 
						if(t.name == "Team1Player6"){ t.transform.localPosition = new Vector3(60f, -345f, 1f); }   
						if(t.name == "Team1Player7"){ t.transform.localPosition = new Vector3(150f, -345f, 1f); }   
						if(t.name == "Team1Player8"){ t.transform.localPosition = new Vector3(-60f, -345f, 1f); }   
						if(t.name == "Team1Player9"){ t.transform.localPosition = new Vector3(-150f, -345f, 1f); }   
						if(t.name == "Team1Player11"){ t.transform.localPosition = new Vector3(0f, -420f, 1f); }
					}
					break;
			}
			
			// Away lines mirror the home side from the other end of the panel: the back line sits
			// at y -730, and later lines rise toward -520 or -490.
			switch(mAwayLineupFormation){
				// Slots 6-7 at -660, 8-10 at -590 and slot 11 alone at -520, matching the line
				// sizes of the home 4-2-3-1 case.
				case "4-2-3-1":
					foreach(Transform t in this.transform){
						if(t.name == "Team2Player2"){ t.transform.localPosition = new Vector3(150f, -730f, 1f); }   
						if(t.name == "Team2Player3"){ t.transform.localPosition = new Vector3(60f, -730f, 1f); }   
						if(t.name == "Team2Player4"){ t.transform.localPosition = new Vector3(-60f, -730f, 1f); }   
						if(t.name == "Team2Player5"){ t.transform.localPosition = new Vector3(-150f, -730f, 1f); }   
						if(t.name == "Team2Player6"){ t.transform.localPosition = new Vector3(-60f, -660f, 1f); } 
						if(t.name == "Team2Player7"){ t.transform.localPosition = new Vector3(60f, -660f, 1f); }   
						if(t.name == "Team2Player8"){ t.transform.localPosition = new Vector3(-100f, -590f, 1f); }   
						if(t.name == "Team2Player9"){ t.transform.localPosition = new Vector3(0f, -590f, 1f); } 
						if(t.name == "Team2Player10"){ t.transform.localPosition = new Vector3(100f, -590f, 1f); }
						if(t.name == "Team2Player11"){ t.transform.localPosition = new Vector3(0f, -520f, 1f); }
					}
					break;
				// Lines of four, three and three, with the last two at -620 and -516, the same
				// heights the away 4-4-2 case uses.
				case "4-1-2-3":
				case "4-1-2-1-2":
				case "4-3-3":
					foreach(Transform t in this.transform){
						if(t.name == "Team2Player2"){ t.transform.localPosition = new Vector3(150f, -730f, 1f); }   
						if(t.name == "Team2Player3"){ t.transform.localPosition = new Vector3(60f, -730f, 1f); }   
						if(t.name == "Team2Player4"){ t.transform.localPosition = new Vector3(-60f, -730f, 1f); }   
						if(t.name == "Team2Player5"){ t.transform.localPosition = new Vector3(-150f, -730f, 1f); }   
						if(t.name == "Team2Player6"){ t.transform.localPosition = new Vector3(100f, -620f, 1f); } 
						if(t.name == "Team2Player7"){ t.transform.localPosition = new Vector3(0f, -620f, 1f); }   
						if(t.name == "Team2Player8"){ t.transform.localPosition = new Vector3(-100f, -620f, 1f); }   
						if(t.name == "Team2Player9"){ t.transform.localPosition = new Vector3(0f, -516f, 1f); }   
						if(t.name == "Team2Player10"){ t.transform.localPosition = new Vector3(100f, -516f, 1f); }
						if(t.name == "Team2Player11"){ t.transform.localPosition = new Vector3(-100f, -516f, 1f); }
					}
					break;
				// Slots 6-9 sit in a line at -620 and slots 10-11 at -516.
				case "4-2-2-2":
				case "4-4-2":
					foreach(Transform t in this.transform){
						if(t.name == "Team2Player2"){ t.transform.localPosition = new Vector3(150f, -730f, 1f); }   
						if(t.name == "Team2Player3"){ t.transform.localPosition = new Vector3(60f, -730f, 1f); }   
						if(t.name == "Team2Player4"){ t.transform.localPosition = new Vector3(-60f, -730f, 1f); }   
						if(t.name == "Team2Player5"){ t.transform.localPosition = new Vector3(-150f, -730f, 1f); }   
						if(t.name == "Team2Player6"){ t.transform.localPosition = new Vector3(150f, -620f, 1f); } 
						if(t.name == "Team2Player7"){ t.transform.localPosition = new Vector3(60f, -620f, 1f); }   
						if(t.name == "Team2Player8"){ t.transform.localPosition = new Vector3(-60f, -620f, 1f); }   
						if(t.name == "Team2Player9"){ t.transform.localPosition = new Vector3(-150f, -620f, 1f); }   
						if(t.name == "Team2Player10"){ t.transform.localPosition = new Vector3(100f, -516f, 1f); }
						if(t.name == "Team2Player11"){ t.transform.localPosition = new Vector3(-100f, -516f, 1f); }
					}
					break;
				// Unlike the home layout, slot 2 is the centre of the back three and slots 3 and 4
				// take the outer places. Slots 5-6 sit at -660, 7-9 at -590 and 10-11 at -520.
				case "3-5-1-1":
				case "3-4-2-1":
				case "3-5-2":
					foreach(Transform t in this.transform){
						if(t.name == "Team2Player2"){ t.transform.localPosition = new Vector3(0f, -730f, 1f); }   
						if(t.name == "Team2Player3"){ t.transform.localPosition = new Vector3(100f, -730f, 1f); }   
						if(t.name == "Team2Player4"){ t.transform.localPosition = new Vector3(-100f, -730f, 1f); }   
						if(t.name == "Team2Player5"){ t.transform.localPosition = new Vector3(60f, -660f, 1f); }   
						if(t.name == "Team2Player6"){ t.transform.localPosition = new Vector3(-60f, -660f, 1f); } 
						if(t.name == "Team2Player7"){ t.transform.localPosition = new Vector3(100f, -590f, 1f); }   
						if(t.name == "Team2Player8"){ t.transform.localPosition = new Vector3(-100f, -590f, 1f); }   
						if(t.name == "Team2Player9"){ t.transform.localPosition = new Vector3(0f, -590f, 1f); }   
						if(t.name == "Team2Player10"){ t.transform.localPosition = new Vector3(60f, -520f, 1f); }
						if(t.name == "Team2Player11"){ t.transform.localPosition = new Vector3(-60f, -520f, 1f); }
					}
					break;
				// Slots 6-9 form a line of four at -660, then slot 10 sits at -590 and slot 11 at
				// -520.
				case "4-4-1-1":
					foreach(Transform t in this.transform){
						if(t.name == "Team2Player2"){ t.transform.localPosition = new Vector3(150f, -730f, 1f); }   
						if(t.name == "Team2Player3"){ t.transform.localPosition = new Vector3(60f, -730f, 1f); }   
						if(t.name == "Team2Player4"){ t.transform.localPosition = new Vector3(-60f, -730f, 1f); }   
						if(t.name == "Team2Player5"){ t.transform.localPosition = new Vector3(-150f, -730f, 1f); }   
						if(t.name == "Team2Player6"){ t.transform.localPosition = new Vector3(60f, -660f, 1f); } 
						if(t.name == "Team2Player7"){ t.transform.localPosition = new Vector3(150f, -660f, 1f); }   
						if(t.name == "Team2Player8"){ t.transform.localPosition = new Vector3(-60f, -660f, 1f); }   
						if(t.name == "Team2Player9"){ t.transform.localPosition = new Vector3(-150f, -660f, 1f); }   
						if(t.name == "Team2Player10"){ t.transform.localPosition = new Vector3(0f, -590f, 1f); }
						if(t.name == "Team2Player11"){ t.transform.localPosition = new Vector3(0f, -520f, 1f); }
					}
					break;
				// Unlike the home 4-1-4-1 layout, the lone place at -660 goes to slot 6, and slots
				// 7-10 form the line of four at -590.
				case "4-1-4-1":
					foreach(Transform t in this.transform){
						if(t.name == "Team2Player2"){ t.transform.localPosition = new Vector3(150f, -730f, 1f); }   
						if(t.name == "Team2Player3"){ t.transform.localPosition = new Vector3(60f, -730f, 1f); }   
						if(t.name == "Team2Player4"){ t.transform.localPosition = new Vector3(-60f, -730f, 1f); }   
						if(t.name == "Team2Player5"){ t.transform.localPosition = new Vector3(-150f, -730f, 1f); }   
						if(t.name == "Team2Player6"){ t.transform.localPosition = new Vector3(0f, -660f, 1f); } 
						if(t.name == "Team2Player7"){ t.transform.localPosition = new Vector3(60f, -590f, 1f); }   
						if(t.name == "Team2Player8"){ t.transform.localPosition = new Vector3(150f, -590f, 1f); }   
						if(t.name == "Team2Player9"){ t.transform.localPosition = new Vector3(-60f, -590f, 1f); }   
						if(t.name == "Team2Player10"){ t.transform.localPosition = new Vector3(-150f, -590f, 1f); }
						if(t.name == "Team2Player11"){ t.transform.localPosition = new Vector3(0f, -520f, 1f); }
					}
					break;
				// Slots 6-10 form the line of five at -590 and slot 11 sits alone at -490.
				case "4-3-2-1":
				case "4-5-1":
					foreach(Transform t in this.transform){
						if(t.name == "Team2Player2"){ t.transform.localPosition = new Vector3(150f, -730f, 1f); }   
						if(t.name == "Team2Player3"){ t.transform.localPosition = new Vector3(60f, -730f, 1f); }   
						if(t.name == "Team2Player4"){ t.transform.localPosition = new Vector3(-60f, -730f, 1f); }   
						if(t.name == "Team2Player5"){ t.transform.localPosition = new Vector3(-150f, -730f, 1f); }   
						if(t.name == "Team2Player6"){ t.transform.localPosition = new Vector3(75f, -590f, 1f); } 
						if(t.name == "Team2Player7"){ t.transform.localPosition = new Vector3(150f, -590f, 1f); }   
						if(t.name == "Team2Player8"){ t.transform.localPosition = new Vector3(-75f, -590f, 1f); }   
						if(t.name == "Team2Player9"){ t.transform.localPosition = new Vector3(-150f, -590f, 1f); }   
						if(t.name == "Team2Player10"){ t.transform.localPosition = new Vector3(0f, -590f, 1f); }
						if(t.name == "Team2Player11"){ t.transform.localPosition = new Vector3(0f, -490f, 1f); }
					}
					break;
				// An unlisted or null away formation reuses the 4-5-1 coordinates, while the home
				// default reuses 4-1-4-1.
				default:
					foreach(Transform t in this.transform){
						if(t.name == "Team2Player2"){ t.transform.localPosition = new Vector3(150f, -730f, 1f); }   
						if(t.name == "Team2Player3"){ t.transform.localPosition = new Vector3(60f, -730f, 1f); }   
						if(t.name == "Team2Player4"){ t.transform.localPosition = new Vector3(-60f, -730f, 1f); }   
						if(t.name == "Team2Player5"){ t.transform.localPosition = new Vector3(-150f, -730f, 1f); }   
						if(t.name == "Team2Player6"){ t.transform.localPosition = new Vector3(75f, -590f, 1f); } 
						if(t.name == "Team2Player7"){ t.transform.localPosition = new Vector3(150f, -590f, 1f); }   
						if(t.name == "Team2Player8"){ t.transform.localPosition = new Vector3(-75f, -590f, 1f); }   
						if(t.name == "Team2Player9"){ t.transform.localPosition = new Vector3(-150f, -590f, 1f); }   
						if(t.name == "Team2Player10"){ t.transform.localPosition = new Vector3(0f, -590f, 1f); }
						if(t.name == "Team2Player11"){ t.transform.localPosition = new Vector3(0f, -490f, 1f); }
					}
					break;
			}
			
			
			// These run after the layout on every done frame, so the label is hidden and the
			// loaded flag is set even when the lineup turns out to be missing.
			mLabelUnvailable.SetActive(false);
			mLineUpLoaded = true;
			
			// A null home keeper array is treated as no lineup: the parent panel is deactivated
			// and the unavailable label is shown instead.
			if(mMatchDetail.getHomeLineupGoalkeeper() == null){
				print ("noel");
				// Deactivating the parent makes this object inactive in the hierarchy as well, so
				// Unity stops calling this Update while it stays that way.
				this.transform.parent.gameObject.SetActive(false);
				mLabelUnvailable.SetActive(true);
			}
		}
	}
}
