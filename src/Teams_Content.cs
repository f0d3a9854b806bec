/*
 * Holds one favorite team's id and name; a click opens the sub-teams scene headed with the name.
 */
using UnityEngine;

public class Teams_Content : MonoBehaviour {

	#region vars
	
	int 						mTeamID;
	string 						mTeamName;

	#endregion

	#region methods
	public void SetTeamID(int ID)
	{
		mTeamID = ID;
	}

	public void SetTeamName(string name)
	{
		mTeamName = name;
	}

	public int GetTeamID()
	{
		return mTeamID;
	}
	
	public string GetTeamName()
	{
		return mTeamName;
	}
	
	#endregion
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void Clicked () {
		
		GameObject.Find ("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_SUB_TEAMS);
		GameObject.Find ("Anchor").GetComponent<Main>().SetHeaderText(mTeamName);

		// Saved under "teamidreq", which the fixtures screen reads in Start to request that team's
		// matches.
		PlayerPrefs.SetInt("teamidreq",mTeamID);
	}
}
