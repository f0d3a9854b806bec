/*
 * Holds one country's index and name for a list item; a click opens the league scene headed with
 * that name.
 */
using UnityEngine;

public class AddTeams_CountryContent : MonoBehaviour {

	#region vars

	int mIndexNumberCountry;
	string mNameCountry;

	#endregion

	#region methods

	public int GetIndexNumberCountry()
	{
		return mIndexNumberCountry;
	}
	
	public void SetIndexNumberCountry(int num)
	{
		mIndexNumberCountry = num;
	}

	public string GetNameCountry()
	{
		return mNameCountry;
	}
	
	public void SetNameCountry(string name)
	{
		mNameCountry = name;
	}

	#endregion

	#region event
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void Clicked () {
		
		GameObject.Find ("Anchor").GetComponent<Main>().SwitchScene (SceneName.SCENE_ADD_TEAMS_LEAGUE);
		GameObject.Find ("Anchor").GetComponent<Main>().SetHeaderText(GetNameCountry ());
		// Saved under "country", which the league-team screen reads in Start to choose which teams
		// to request.
		PlayerPrefs.SetString ("country",mNameCountry);
	}
	#endregion
}
