/*
 * Looks up, by child name, the score, kick-off time and team name labels of this head-to-head row
 * when it starts.
 */
using UnityEngine;

public class MainSchedule_Head2Head : MonoBehaviour {


	private UILabel mScoreTeamA;
	private UILabel mScoreTeamB;
	private UILabel mTime;
	private UILabel mNameTeamA;
	private UILabel mNameTeamB;


	private void Start(){
		mScoreTeamA = this.transform.FindChild("TeamA_score").GetComponent<UILabel>();
		mScoreTeamB = this.transform.FindChild("TeamB_score").GetComponent<UILabel>();
		mTime = this.transform.FindChild("Time_kickOff").GetComponent<UILabel>();
		mNameTeamA = this.transform.FindChild("TeamA_name").GetComponent<UILabel>();
		mNameTeamB = this.transform.FindChild("Team_B_name").GetComponent<UILabel>();
	}

	/// <summary>
	/// Update is empty, so nothing in this class writes to the looked-up labels.
	/// </summary>
	private void Update(){
	}
}
