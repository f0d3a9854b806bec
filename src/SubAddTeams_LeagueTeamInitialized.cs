/*
 * Loads the teams of the country saved by the country list and, once they arrive, builds one row
 * per team. Rows whose name matches a favorite fetched from Main in Start begin ticked, with their
 * write flag cleared so their checkbox handler does not add them again.
 */
using UnityEngine;
using System.Collections.Generic;

public class SubAddTeams_LeagueTeamInitialized : MonoBehaviour {

	#region vars
	protected string[]			mSeparator;
	
	protected string[]			mTeamTextItem;
	
	int 						mMaxLeagueItem;
	int 						mMaxTeamsItem;
	SoccerData.Teams			mTeams;
	TextAsset 					mFileTeam;

	GameObject[]				mLeagueItem;
	GameObject[] 				mTeamItem;
	List<TeamData> 				mMyTeam = new List<TeamData>();

	string mErrorMessage;

	float mLeagueHeight;
	float mTeamHeight;

	Main 						mMain;

	#endregion

	#region event
	void Start () {
		mTeams = gameObject.AddComponent ("Teams") as SoccerData.Teams;

		mMain = GameObject.Find ("Anchor").GetComponent<Main> ();
		mMain.GetFavoriteTeamDataList (ref mMyTeam);

		// The "country" key is set by the country item's click handler.
		mTeams.init (PlayerPrefs.GetString ("country"), ref mErrorMessage);
		if (!string.IsNullOrEmpty (mErrorMessage)) {
			return;
		}
	}

	void Update () {
		
		if (mTeams.isDone ()) {
			mMaxLeagueItem = mTeams.getSize();

			MonoBehaviour.print (PlayerPrefs.GetString ("country"));
			MonoBehaviour.print ("printing team name");
			mMaxTeamsItem = 1 ;
			mLeagueItem = new GameObject[mMaxLeagueItem];
			mTeamItem = new GameObject[mMaxTeamsItem];
			// Rows go down from -50 in steps of 100 at x 375: -50, -150, -250.
			mLeagueHeight = -50f;

			for(int i = 0;i < mMaxLeagueItem;i++){
				
				MonoBehaviour.print (mTeams.getElementOf(i).getTeamName());
				
				mLeagueItem[i] = (GameObject)GameObject.Instantiate(Resources.Load("Teams/PrefabTeams_AddLeagueItem"));
				mLeagueItem[i].transform.parent = this.transform;
				mLeagueItem[i].transform.localScale = new Vector3(1,1,1);
				mLeagueItem[i].transform.localPosition = new Vector3(375,mLeagueHeight,0);
				mTeamHeight = -70f;

				mLeagueItem[i].transform.FindChild("Label_League").GetComponent<UILabel>().text = mTeams.getElementOf(i).getTeamName();
				mLeagueHeight -= 100f;			

				for(int j = 0;j<mMain.GetFavoriteTeamCount();j++)
				{
					// A CompareTo result of 0 counts as the same team.
					if(mMyTeam[j].GetName().CompareTo(mTeams.getElementOf(i).getTeamName()) == 0)
					{
						mLeagueItem[i].transform.FindChild("Team_Picked").GetComponent<UICheckbox>().isChecked =true;
						// Read by the row's handler when it sees the ticked box, so the existing
						// favorite is not written again.
						mLeagueItem[i].GetComponent<AddTeams_TeamsContent>().NeedToWrite = false;
					}
				}
			}
			GameObject.Find ("Anchor").GetComponent<Main>().SetLoading(false);
		} 
	}

	#endregion
}
