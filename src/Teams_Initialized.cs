/*
 * In Start, builds one favorite team row per team Main holds, stacked downward from 0 in steps of
 * 100. Each row shows the name and passes id and name to its Teams_Content so a click can open
 * that team. With no favorites nothing is built.
 */
using UnityEngine;
using System.Collections.Generic;

public class Teams_Initialized : MonoBehaviour {

	#region vars
	protected string[]						mTeamsSeparator;
	protected string[]						mMyTeamListS;
	
	protected int 							mCounter;
	
	List<TeamData>							mMyTeam = new List<TeamData>();

	TextAsset 								mMyTeamList;

	int teamid;

	GameObject[]							mFavTeams;

	float mTeamsHeight;

	Main									mMain;

	#endregion
	void Start () {

		mMain = GameObject.Find ("Anchor").GetComponent<Main>();
		mCounter = mMain.GetFavoriteTeamCount();
		
		mMain.GetFavoriteTeamDataList (ref mMyTeam);
		
		if (mCounter > 0) {
			mFavTeams = new GameObject[mCounter];
			mTeamsHeight = 0f;
			for(int i = 0;i<mCounter;i++){
				mFavTeams[i] = (GameObject)GameObject.Instantiate(Resources.Load("Teams/PrefabTeams_FavTeamItem"));
				mFavTeams[i].transform.parent = this.transform;
				mFavTeams[i].transform.localScale = new Vector3(1,1,1);
				mFavTeams[i].transform.localPosition = new Vector3(0,mTeamsHeight,0);
				mFavTeams[i].transform.FindChild("Label").GetComponent<UILabel>().text = mMyTeam[i].GetName();

				// An id that does not parse leaves teamid at 0, and this shared field is
				// overwritten on every row.
				int.TryParse(mMyTeam[i].GetID(),out teamid);
				
				mFavTeams[i].transform.GetComponent<Teams_Content>().SetTeamID(teamid);
				mFavTeams[i].transform.GetComponent<Teams_Content>().SetTeamName(mMyTeam[i].GetName());
				
				mTeamsHeight -= 100f;
			}
		} 
	}

	void Update () {

	}
}
