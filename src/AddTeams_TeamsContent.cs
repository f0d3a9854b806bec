/*
 * Turns a team row's checkbox changes into favorite add and remove calls on Main.
 */
using UnityEngine;

public class AddTeams_TeamsContent : MonoBehaviour {
	
	#region vars
	
	string 						mTeams;
	string 						mPath;
	
	protected string[]			mTeamsSeparator;
	protected string[]			mMyTeamListS;
	
	protected string			mTotalRemainingTeams;
	protected int 				mCounter;
	
	UICheckbox					mTeamsPicked;
	
	bool 						mOnce;
	
	TextAsset					mMyTeamList;

	Main mMain;

	public bool NeedToWrite = true;

	#endregion
	
	#region event
	void Start () {

		mTeams = gameObject.transform.FindChild("Label_League").GetComponent<UILabel>().text;	
		mTeamsPicked = gameObject.transform.FindChild("Team_Picked").GetComponent<UICheckbox>();
		
		// True until a tick is handled, so each tick adds once and the next untick removes.
		mOnce = true;

		mMain = GameObject.Find ("Anchor").GetComponent<Main>();
		mCounter = 0;
	}
	
	void Update () {
		
		if (mTeamsPicked.isChecked == true && mOnce == true) {			
			MonoBehaviour.print ("Masuk Ke Check Teams buat favorite");
			// False when the list builder ticked an existing favorite, so it isn't added twice;
			// reset afterwards so later ticks write.
			if(NeedToWrite == true)
				mMain.AddFavoriteTeam(mTeams);

			mOnce = false;
			NeedToWrite = true;
		} else if (mTeamsPicked.isChecked == false && mOnce == false) {
			mMain.RemoveFavoriteTeam(mTeams);
			mOnce = true;			
		}

	}
	#endregion
}
