/*
 * Fills the head-to-head header for the match id stored in PlayerPrefs. Start finds the labels and
 * icons, hides the logos, lineup grid and time labels, and starts the HEAD2HEAD request. Update
 * waits for isDone() and then writes team names, logos and scores. An empty fixture time runs a
 * countdown to the match date every frame, Finished shows FT and the lineup grid, and any other
 * fixture time is shown as it is. isMatchFinish reports the finished state.
 */
using System.Collections.Generic;
using UnityEngine;


public class MainSchedule_H2H : MonoBehaviour {

	// UI
	private GameObject mUIGrid_LineUp;
	private UILabel mTeamAName;
	private UILabel mTeamBName;
	private UILabel mTeamAScore;
	private UILabel mTeamBScore;
	private UILabel mKickOff;
	private UILabel mTimeLabel;
	private UILabel mTimeEvent;
	private UILabel mTimeCD;
	private UISprite mTeamAicon;
	private UISprite mTeamBicon;
	// Variable Soccer Data
	SoccerData.MatchDetail mMatchDetail;
	private string mErrorMessage;
	
	string msTeamName;
	string msAwayName;
	
	string mHomeID;
	string mAwayID;
	
	System.DateTime mDateTimeStart;
	int mnHomeScore;
	int mnAwayScore;
	string msLeague;
	bool _showCountDown = false;
	private int _countdowntime;
	
	//Score dash
	private UILabel mDashLabel;
	
	private Main mMain;
	/// <summary>
	/// Team list from Main; the logo loop reads it to match the home team.
	/// </summary>
	private List<TeamData> mTeamList = new List<TeamData>();
	private bool mbIsMatchFinish = false;

	void Start () {
		mMain = GameObject.Find("Anchor").GetComponent<Main>();
		mTeamList = mMain.GetTeamDataList();

		mUIGrid_LineUp = GameObject.Find("UIGrid_LineUp");
		mUIGrid_LineUp.SetActive(false);
		
		mTeamAName = transform.FindChild("TeamA_name").GetComponent<UILabel>();
		mTeamBName = transform.FindChild("Team_B_name").GetComponent<UILabel>();
		
		mTeamAicon = transform.FindChild ("TeamA_icon").GetComponent<UISprite>();
		mTeamAicon.gameObject.SetActive(false);
		mTeamBicon = transform.FindChild ("TeamB_icon").GetComponent<UISprite>();
		mTeamBicon.gameObject.SetActive(false);

		mTeamAScore = transform.FindChild("TeamA_score").GetComponent<UILabel>();
		mTeamAScore.transform.localPosition = new Vector3(-80.0f, 25.0f, 0);


		mTeamBScore = transform.FindChild("TeamB_score").GetComponent<UILabel>();
		mTimeLabel = transform.FindChild("Time_kickOff").GetComponent<UILabel>();
		mDashLabel = transform.FindChild("Score_-").GetComponent<UILabel>();
		mTimeCD = GameObject.Find("LabelCDIfEventNotAvailable").GetComponent<UILabel>();
		mTimeCD.gameObject.SetActive(false);
		mTimeEvent = GameObject.Find("LabelTimeIfEventNotAvailable").GetComponent<UILabel>();
		mTimeEvent.gameObject.SetActive(false);
		
		// Initiating Soccer data for head to head			
		mMatchDetail = gameObject.AddComponent("MatchDetail")as SoccerData.MatchDetail;
		mMatchDetail.init (PlayerPrefs.GetString ("matchid"), "HEAD2HEAD", ref mErrorMessage);
		if(!string.IsNullOrEmpty(mErrorMessage))
		{
			return;
		}
	
	} // Start Function

	void Update () {

		if(_showCountDown)
		{
			// Hours are neither padded nor wrapped at 24: 3725 seconds shows 1:02:05, and 90000
			// seconds shows 25:00:00.
			System.DateTime _now = System.DateTime.Now;
			// This recalculates every frame from the local clock, and stops at 0:00:00 once
			// kick-off has passed.
			_countdowntime = System.Math.Max(0, (int)mDateTimeStart.Subtract(_now).TotalSeconds);
			mTimeCD.gameObject.SetActive(true);
			int hours = _countdowntime/3600;
			int minutes = (_countdowntime/60) % 60;
			int seconds = _countdowntime % 60;
			
			string strSeconds = string.Empty;
			string strMinutes = string.Empty;
			
			if(seconds < 10)
			{
				strSeconds = "0" + seconds.ToString();
			}
			else
			{
				strSeconds = seconds.ToString();
			}
			
			if(minutes < 10)
			{
				strMinutes = "0" + minutes.ToString();
			}
			else
			{
				strMinutes = minutes.ToString();
			}
			
			mTimeCD.text = hours.ToString()+":"+strMinutes+":"+strSeconds;
		}
		
		// isDone is true once, when the reply is parsed, so labels and logos are written once.
		if(mMatchDetail.isDone())
		{
			// Get data here
			mTeamAName.text = mMatchDetail.getHometeam();
			mTeamBName.text = mMatchDetail.getAwayteam();
			
			mHomeID = mMatchDetail.getHomeID().ToString();
			mAwayID = mMatchDetail.getAwayID().ToString();
			
			// Logos are matched by id: the loop reads mTeamList for the home team and
			// mMain.TeamDataList for the away team at the same index, up to GetTeamCount(). An id
			// with no match keeps its icon hidden.
			for(int i=0; i < mMain.GetTeamCount() ; i ++)
			{
				if( string.Compare(mHomeID, mTeamList[i].GetID()) == 0)
				{
					mTeamAicon.spriteName = mMain.TeamDataList[i].GetLogo().GetFilename();
					mTeamAicon.MakePixelPerfect();

					mTeamAicon.gameObject.SetActive (true);
				}
				
				if(mAwayID.CompareTo(mMain.TeamDataList[i].GetID()) == 0)
				{
					mTeamBicon.spriteName = mMain.TeamDataList[i].GetLogo().GetFilename();
					mTeamBicon.MakePixelPerfect();

					mTeamBicon.gameObject.SetActive(true);
				}
			}
			
			
			// With no fixture time, the scores are cleared and the countdown target becomes the
			// match date. The countdown block above has already run this frame, so it starts on
			// the next one.
			if(string.IsNullOrEmpty(mMatchDetail.getTimeFixture()))
			{
				// if match still not start
				mTeamAScore.text =string.Empty;
				mTeamBScore.text = string.Empty;

				System.DateTime _now = System.DateTime.Now;
				mDateTimeStart = mMatchDetail.getDate ();
				_showCountDown = true;
				mTimeEvent.gameObject.SetActive(true);
				mTimeEvent.text = "Kick-off at " + mMatchDetail.getDate().ToString("HH:mm");
			}
			else if( string.Compare(mMatchDetail.getTimeFixture () , "Finished") == 0)
			{
				// if match already finish
				mbIsMatchFinish = true;

				mTeamAScore.text = mMatchDetail.getHomeScore().ToString();
				mTeamBScore.text = mMatchDetail.getAwayScore().ToString();
				mTimeLabel.text = "FT";
				mUIGrid_LineUp.SetActive(true);
				_showCountDown = false;
			}
			else
			{
				mTimeLabel.text = mMatchDetail.getTimeFixture();
				mTeamAScore.text = mMatchDetail.getHomeScore().ToString();
				mTeamBScore.text = mMatchDetail.getAwayScore().ToString();
				_showCountDown = false;

				mbIsMatchFinish = false;
			}
		}		

	}
	/// <summary>
	/// False until a reply with the fixture time Finished is handled, and false again if a later
	/// handled reply has another fixture time.
	/// </summary>
	public bool isMatchFinish()
	{
		return this.mbIsMatchFinish;
	}
}
