/*
 * Requests the fixtures for the team id saved by the team list, then builds one round tab per
 * league group and that group's match rows inside the tab's Tween child. A single running element
 * index walks the flat fixture list across all tabs, so each group takes the next run of elements
 * in list order. IsFixturesCreated reports when the build has finished.
 */
using UnityEngine;

public class SubTeams_Fixtures : MonoBehaviour {

	#region vars

	int mMaxDayOfMatch;
	int mMaxMatchInaDay;
	bool mFixturesCreated;

	GameObject[]			mDaysTab;
	GameObject[]			mMatch;

	float mHeight;
	float mPosition;
	float mRange;
	float mSpaceBetween;

	SoccerData.Fixtures		mFixtures;

	string					mErrorMessage;

	#endregion

	#region methods

	public bool IsFixturesCreated()
	{
		return mFixturesCreated;
	}

	#endregion


	#region event
	void Start () {

		mFixtures = gameObject.AddComponent("Fixtures") as SoccerData.Fixtures;

		// Set by a favorite team row's click handler.
		int teamid = PlayerPrefs.GetInt ("teamidreq");
		mFixtures.getFixturebyTeamID (teamid.ToString(), ref mErrorMessage);
	}
	
	void Update () {

		if (mFixtures.isDone()) {

			mMaxDayOfMatch = mFixtures.getLeagueCount();
			mDaysTab = new GameObject[mMaxDayOfMatch];
			// Flat index into the fixture list, advanced once per match; with group counts 2 and 3
			// the first tab uses elements 0 and 1 and the second uses 2, 3 and 4.
			int mPosElement = 0;

			int[]mTotalCountContentLeague = mFixtures.getCountContentLeague();

				//all days
				mPosition = -10f;
				// Tabs step down by 38 from -10: -10, -48, -86.
				mRange = 38f;
				for(int i = 0; i < mMaxDayOfMatch; i++){
					mDaysTab[i] = (GameObject)GameObject.Instantiate(Resources.Load("Competition/sub/Prefab_Fixtures_Round"));
					mDaysTab[i].transform.parent = this.transform;
					mDaysTab[i].name = "Day" + (i+1);
					mDaysTab[i].transform.localScale = new Vector3(1,1,1);
					mDaysTab[i].transform.localPosition = new Vector3(50,mPosition,0);
					mHeight = 160f;
					mSpaceBetween = 58f;
					foreach (Transform tr in mDaysTab[i].transform) { 
						if(tr.name == "Date_Round")
						{
							UILabel mLabel =  tr.GetComponent<UILabel>();
							
							if(mLabel != null)
							{
								// Read before the group's matches advance the index, so the header
								// shows the group's first fixture.
								mLabel.text = mFixtures.getElementOf(mPosElement).getDate().ToString("MMM d, yyyy") + " " + mFixtures.getElementOf(mPosElement).getLeague();
							}
						} else if(tr.name == "Round"){
							UILabel mLabel =  tr.GetComponent<UILabel>();
							
							if(mLabel != null)
							{
								// A round of 0 shows no round text.
								if(mFixtures.getElementOf(mPosElement).getRound() != 0){
									mLabel.text = "Round " + mFixtures.getElementOf(mPosElement).getRound();
								} else {
									mLabel.text = string.Empty;
								}
							}
						}
					}


					//all match in a day
					mMaxMatchInaDay = mTotalCountContentLeague[i];
					mMatch = new GameObject[mMaxMatchInaDay];
					for(int j = 0; j < mMaxMatchInaDay; j++){
						mMatch[j] = (GameObject)GameObject.Instantiate(Resources.Load("Competition/sub/Prefab_Fixtures_item"));
						mMatch[j].name = "Fixture_item" + (j+1);
						int mMatchid = 0;
						// An id that does not parse leaves 0.
						int.TryParse(mFixtures.getElementOf(mPosElement).getMatchid(),out mMatchid);
						mMatch[j].GetComponent<SubCompetition_FixturesContent>().SetIndexNumber(mMatchid);
						// The row is parented only if the tab has a child named Tween; its
						// position below is then relative to that child.
						foreach (Transform tr in mDaysTab[i].transform) { 
							if(tr.name == "Tween")
							{
								mMatch[j].transform.parent = tr.transform;
							}
						}
						mMatch[j].transform.localScale = new Vector3(1,1,1);
						// Rows step down by 58 from 160 within each tab: 160, 102, 44.
						mMatch[j].transform.localPosition = new Vector3(150,mHeight,-1);

						mHeight -= mSpaceBetween;

						foreach (Transform tr in mMatch[j].transform) { 
							if(tr.name == "Team A")
							{
								UILabel mLabel =  tr.GetComponent<UILabel>();
								
								if(mLabel != null)
								{
									mLabel.text = mFixtures.getElementOf(mPosElement).getHometeam();
								}
							} else if(tr.name == "Team B"){
								UILabel mLabel =  tr.GetComponent<UILabel>();
								
								if(mLabel != null)
								{
									mLabel.text = mFixtures.getElementOf(mPosElement).getAwayteam();
								}
							} else if(tr.name == "Time"){
								UILabel mLabel =  tr.GetComponent<UILabel>();
								
								if(mLabel != null)
								{
									// A "Finished" status shows FT; any other status shows the
									// hour and minute of the fixture date.
									if(string.Compare(mFixtures.getElementOf(mPosElement).getTimeFixture(),"Finished") == 0){
										mLabel.text = "FT";
									} else {
										mLabel.text = mFixtures.getElementOf(mPosElement).getDate().ToString("HH:mm");
									}
								}
							} else if(tr.name == "SlicedSprite (SS_Icons_Favourite_Up)"){
								UISlicedSprite sprite =  tr.GetComponent<UISlicedSprite>();

								// Both icons test the combined home and away red value: 0 hides
								// both, 1 hides only the second, and 2 or more keeps both.
								if(sprite != null  && (mFixtures.getElementOf(mPosElement).getHomeRed() + mFixtures.getElementOf(mPosElement).getAwayRed()) < 1)
								{
									sprite.gameObject.SetActive(false);
								}
							} else if(tr.name == "SlicedSprite (SS_Icons_Favourite_Up)2"){
								UISlicedSprite sprite =  tr.GetComponent<UISlicedSprite>();
								
								if(sprite != null && (mFixtures.getElementOf(mPosElement).getHomeRed() + mFixtures.getElementOf(mPosElement).getAwayRed()) < 2)
								{
									sprite.gameObject.SetActive(false);
								}
							}
						}
						mPosElement ++;

					}
					mPosition -= mRange;

				}
			// Set only after every tab is built, for callers of IsFixturesCreated.
			mFixturesCreated = true;
			GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
		}


	}
	#endregion

}
