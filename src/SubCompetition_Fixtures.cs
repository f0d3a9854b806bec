/*
 * Loads fixtures for the league name saved under "matchidcompetition". Once the data component is
 * done, it builds one round prefab for each count from getCountContentLeague and puts that round's
 * match items under the round's "Tween" child. Match data is one flat element list walked by a
 * running index. Each match item gets its numeric match id, so clicking it can open the
 * head-to-head scene. SubCompetition_Created waits for the IsFixturesCreated flag before it hides
 * the loading indicator.
 */
using UnityEngine;
using SoccerData;

public class SubCompetition_Fixtures : MonoBehaviour
{
	private int mMaxDayOfMatch = 0;
	private int mMaxMatchInaDay;

	private bool mFixturesCreated;
	
	private GameObject[] mDaysTab; 
	private GameObject[] mMatch; 
	
	private float mHeight;
	private float mPosition;
	private float mRange;
	private float mSpaceBetween;
	
	
	private SoccerData.Fixtures mFixtures;
	private string mErrorMessage;
	
	public bool IsFixturesCreated(){return mFixturesCreated;}

	// Use this for initialization
	void Start ()
	{	
		//add fixtures
		this.mFixtures = gameObject.AddComponent("Fixtures") as Fixtures;
				
		// Competition_Content writes this key when a league is clicked; if nothing was saved,
		// GetString returns an empty string, which is passed on to init.
		string lStrId = PlayerPrefs.GetString("matchidcompetition");
		
		this.mFixtures.init(lStrId,ref mErrorMessage);
		if(!(string.IsNullOrEmpty(mErrorMessage))) return;
	}
	
	// Update is called once per frame
	void Update () {
		if(this.mFixtures.isDone()){
			this.mMaxDayOfMatch =  this.mFixtures.getLeagueCount();
			this.mDaysTab = new GameObject[this.mMaxDayOfMatch];
			
			// Flat index over all matches: with counts [3,2], the first round reads elements 0-2
			// and the second reads elements 3-4.
			int iElement = 0;
			
			int[] liCountLeagueContent = this.mFixtures.getCountContentLeague();
			
			
			// Rounds start at y -10 and step down by 38: -10, -48, -86.
			this.mPosition = -10f;
			this.mRange = 38;
			
			for(int i =0; i<this.mMaxDayOfMatch;i++){
				this.mDaysTab[i] = (GameObject)Instantiate(Resources.Load("Competition/sub/Prefab_Fixtures_Round"));
				this.mDaysTab[i].transform.parent =  this.transform;
				
				this.mDaysTab[i].name = "Day"+(i+1);
				this.mDaysTab[i].transform.localScale = new Vector3(1,1,1);
				
				this.mDaysTab[i].transform.localPosition = new Vector3(50,this.mPosition,0);
								
				//isi dengan date of match
				this.mHeight = 160f;
				// Match rows restart at y 160 in each round and step down by 58: 160, 102, 44.
				this.mSpaceBetween = 58f;
				
				
				foreach(Transform child in this.mDaysTab[i].transform){
					// The round's date and round number come from its first match, the element at
					// the running index before the inner loop advances it.
					if(child.name == "Date_Round"){
						UILabel label = child.GetComponent<UILabel>();
						if(label != null){
							label.text = this.mFixtures.getElementOf(iElement).getDate().ToLongDateString();
						}
					} else if(child.name == "Round"){
						UILabel label = child.GetComponent<UILabel>();
						if(label != null){
							label.text = "Round "+this.mFixtures.getElementOf(iElement).getRound();
						}
					}
				}
				
				this.mMaxMatchInaDay = liCountLeagueContent [i];
				this.mMatch = new GameObject[this.mMaxMatchInaDay];
				
				for(int j =0; j<this.mMaxMatchInaDay;j++){
					this.mMatch[j] = (GameObject)Instantiate(Resources.Load("Competition/sub/Prefab_Fixtures_item"));
	
					this.mMatch[j].name = "Fixture_item"+(j+1);
					
					int n = 0;
					
					// If the match id is not a valid integer, TryParse sets n to 0, so the item
					// stores 0.
					int.TryParse(this.mFixtures.getElementOf(iElement).getMatchid(), out n);
					
					this.mMatch[j].GetComponent<SubCompetition_FixturesContent>().SetIndexNumber(n);
					
					//masukkan parent
					foreach(Transform child in this.mDaysTab[i].transform){
						if(child.name == "Tween"){
							this.mMatch[j].transform.parent = child.transform;
						}
					}

				
					this.mMatch[j].transform.localScale = new Vector3(1,1,1);
				
					this.mMatch[j].transform.localPosition = new Vector3(150,this.mHeight,-1);
					this.mHeight = this.mHeight - this.mSpaceBetween;
					
					//isi dengan data fixtures	
					foreach(Transform child in this.mMatch[j].transform){
						if(child.name == "Team A"){
							UILabel label = child.GetComponent<UILabel>();
							if(label != null){
								label.text = this.mFixtures.getElementOf(iElement).getHometeam();
							}
						} else if(child.name == "Team B"){
							UILabel label = child.GetComponent<UILabel>();
							if(label != null){
								label.text = this.mFixtures.getElementOf(iElement).getAwayteam();
							}
						} else if(child.name == "Time"){
							UILabel label = child.GetComponent<UILabel>();
							if(label != null){
								// A fixture whose time text is exactly "Finished" shows FT; any
								// other fixture shows its kick-off time from the date, formatted
								// as 24-hour HH:mm.
								if(string.Compare(this.mFixtures.getElementOf(iElement).getTimeFixture(), "Finished") == 0){
									label.text = "FT";
								}else{
									label.text = this.mFixtures.getElementOf(iElement).getDate().ToString ("HH:mm");
								}	
							}
						}	else if(child.name == "SlicedSprite (SS_Icons_Favourite_Up)"){
							UISlicedSprite sprite = child.GetComponent<UISlicedSprite>();
							if(sprite != null){
								// The two icons count red cards for both teams together: with one
								// red card the first icon stays visible and the second is hidden;
								// with none, both are hidden.
								if((this.mFixtures.getElementOf(iElement).getHomeRed() + this.mFixtures.getElementOf(iElement).getAwayRed()) < 1)
									child.gameObject.SetActive(false);
							}
						} else if(child.name == "SlicedSprite (SS_Icons_Favourite_Up)2"){
							UISlicedSprite sprite = child.GetComponent<UISlicedSprite>();
							if(sprite != null){
								if((this.mFixtures.getElementOf(iElement).getHomeRed() + this.mFixtures.getElementOf(iElement).getAwayRed()) < 2)
									child.gameObject.SetActive(false);
							}
						}
					}
				
					iElement = iElement+1;
				}
				
				//kurangi range height
				this.mPosition = this.mPosition - this.mRange;
			}
			
			//turn off loading
			this.mFixturesCreated = true;
		}
	}
}
