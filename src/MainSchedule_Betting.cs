/*
 * Drives the betting form for one match: it loads the match's odds, turns slider positions into a
 * bet and scores each frame, looks up the odds for the current choice, and sends the bet on a
 * button press. Start finds the controls and starts the odds request. The popup callbacks switch
 * the panels for server or friend bets and for each bet type. Update filters the odds reply and
 * tells the selection component whether to show the form. Clicked reads the mBettingValue,
 * mBettingType and selectionOdd values those steps leave, so it uses whatever Update computed
 * last.
 */
using UnityEngine;
using System.Collections;

public class MainSchedule_Betting : MonoBehaviour {
	/// <summary>
	/// Whole-coin bet from 0 to 100, recomputed from the bet slider each frame and read by Clicked.
	/// </summary>
	private float mBettingValue;
	private float mScoreAVal;
	private float mScoreBVal;
	private string mBettingType;
	private string mBetAmmount;
	private string mBetTypeVal;
	private string mVsWho;

	// Odds Placement
	private string mHandicapOdds;
	/// <summary>
	/// Shows the odds for the current choice; both Update and OnSelectionChange2 write it.
	/// </summary>
	private UILabel mOddsVal;

	// UI 	
	private UISlider mBetAmount;
	private UISlider mTeamASliderScore;
	private UISlider mTeamBSliderScore;
	private UILabel mBetText;
	private UILabel mScoreAText;
	private UILabel mScoreBText;
	private UILabel mMainCoin;
	private UILabel mSelectedFriend;
	private UIPanel mCorScorePanel;
	private UILabel mLabelHandicapOdds;
	private UIPanel mMatchResultPanel;
	private UIPanel mHandicapPanel;
	private UIPopupList mMatchResultSelect;
	private UIPopupList mVsWhoSelect;
	private UIPopupList mTypeFriend;
	private UIPopupList mTypeServer;

	private bool mFlag;
	private bool mNeutral;
	/// <summary>
	/// Each arrow has a pair of flags: onceX is true while the arrow is at rest and popclickedX is
	/// true while it is turned. This lets Update turn it only once each time the child-count
	/// threshold is crossed.
	/// </summary>
	private bool onceType;
	private bool popclickedType;
	private bool onceVs;
	private bool popclickedVs;
	private bool onceResult;
	private bool popclickedResult;

	// Coins
	private bool mBetToServerOnce;
	private int mCurrentCoinBetToServer;
	/// <summary>
	/// Balance read once in Start; mCurCoin is that balance minus the current bet, for example 120
	/// - 37 = 83.
	/// </summary>
	private float mCoin;
	private float mCurCoin;


	// Objects
	private Main mMainFunction;
	private MainSchedule_Betting_Selection mBetSelection;
	private GameObject mBetTypeContainer;
	private GameObject mBetVsContainer;
	private GameObject mBetMatchContainer;
	private GameObject mArrowA;
	private GameObject mArrowB;
	private GameObject mArrowC;
	private GameObject mOddsContainer;

	// Soccer Data
	private SoccerData.AppRequest mAppRequest;
	private SoccerData.Bettings mBettings;
	private SoccerData.Bettings mBetSender;
	private string mErrorMessage;
	/// <summary>
	/// Odds rows filtered from mBettings by bet type. They stay null until the reply arrives, and
	/// Update skips the odds lookup while they are null.
	/// </summary>
	private System.Collections.ArrayList mCorrectScoreOddList;
	private System.Collections.ArrayList mMatchResultOddList;
	private SoccerData.Profile mProfile;
	/// <summary>
	/// Odds sent with a server bet. Update sets it from the lookup, or to 0 when no lookup applies,
	/// and the friend path sends 1.
	/// </summary>
	private float selectionOdd = 0f;
	/// <summary>
	/// Friend id stored by setFriendID and sent with a friend bet.
	/// </summary>
	private int _mnFriendID = 0;

	/// <summary>
	/// Every control is found by its scene name, so a renamed object makes Find return null and the
	/// following GetComponent call throws.
	/// </summary>
	void Start () {
		// Object Initiation
		mArrowC = GameObject.Find("Arrow_Result");

		// Soccer data init
		mAppRequest = gameObject.AddComponent("AppRequest")as SoccerData.AppRequest;
		// Two Bettings components live on this object: mBettings loads the odds for the match, and
		// mBetSender only sends bets. Keeping them apart means a bet request does not replace the
		// odds list being read.
		mBettings = gameObject.AddComponent("Bettings")as SoccerData.Bettings;
		mBetSender = gameObject.AddComponent("Bettings")as SoccerData.Bettings;

		mBetTypeContainer = GameObject.Find ("Betting Type");
		mBetVsContainer = GameObject.Find ("Betting VS");
		mBetMatchContainer = GameObject.Find ("Match Result");

		mBetAmount = GameObject.Find ("Slider_Bet").GetComponent <UISlider>();
		mBetAmount.sliderValue = 0.0f;
		mBetText = transform.FindChild ("Label_Bet").GetComponent <UILabel>();

		mTeamASliderScore = GameObject.Find ("Slider_CorScoreA").GetComponent <UISlider>();
		mTeamBSliderScore = GameObject.Find ("Slider_CorScoreB").GetComponent <UISlider>();

		mScoreAText = GameObject.Find ("Label_Score A").GetComponent <UILabel>();
		mScoreBText = GameObject.Find ("Label_Score B").GetComponent <UILabel>();
		mLabelHandicapOdds = GameObject.Find ("LabelHandicap_odds").GetComponent <UILabel>();

		mCorScorePanel = transform.FindChild("Correct Score").GetComponent <UIPanel>();
		mMatchResultPanel = transform.FindChild("Match Result").GetComponent<UIPanel> ();
		mHandicapPanel = transform.FindChild ("Panel Handicap").GetComponent<UIPanel> ();
		mMatchResultSelect = GameObject.Find ("Popup List Match_Result").GetComponent <UIPopupList>();
		// Only the label's text at this moment is copied, so later changes to the label do not
		// reach mHandicapOdds.
		mHandicapOdds = GameObject.Find("LabelHandicap_odds").GetComponent<UILabel> ().text;

		// All three bet-type panels start hidden; the popup callbacks show the one that fits the
		// current choice.
		mHandicapPanel.gameObject.SetActive (false);
		mMatchResultPanel.gameObject.SetActive (false);
		mCorScorePanel.gameObject.SetActive(false);

		mMainCoin = GameObject.Find ("Header_CoinText").GetComponent <UILabel>();
		mOddsContainer = GameObject.Find("Odds_Container");
		// The balance is stored as an int and read only here, so mCoin does not follow later
		// balance changes.
		mCoin = PlayerPrefs.GetInt("coin");
		mOddsVal = GameObject.Find("Label_OddsValue").GetComponent<UILabel>();

		mVsWhoSelect = GameObject.Find ("Popup List Vs").GetComponent <UIPopupList>();
		mTypeServer = GameObject.Find("Popup List Type").GetComponent<UIPopupList>();
		mBetSelection = GameObject.Find ("Betting").GetComponent<MainSchedule_Betting_Selection> ();
		mFlag = false;
		mNeutral = true;
		mBetToServerOnce = false;

		mMainFunction = GameObject.Find ("Anchor").GetComponent <Main> ();

		// Starts the odds request for the match id saved in PlayerPrefs; Update polls isDone() for
		// the reply.
		mBettings.init( PlayerPrefs.GetString("matchid"), ref mErrorMessage);

		mProfile = gameObject.AddComponent("Profile")as SoccerData.Profile;

		// Arrows start at rest: each onceX flag allows the first turn, and no arrow can turn back
		// yet.
		onceType = true;
		popclickedType = false;
		onceVs = true;
		popclickedVs = false;
		onceResult = true;
		popclickedResult = false;

		mArrowA = GameObject.Find("Arrow_Type");
		mArrowB = GameObject.Find ("Arrow_Vs");
	}

	/// <summary>
	/// Stores the chosen friend's id and asks the Facebook Graph API for that user's name, tagging
	/// the request getfbname.
	/// </summary>
	public void setFriendID(int friendID)
	{
		this._mnFriendID = friendID;
		// call facebook graph api
		System.Collections.Generic.Dictionary <string, string> dicData = new System.Collections.Generic.Dictionary<string, string>();
		dicData.Add("id",friendID.ToString());
		FacebookSNS.Instance().RequestGraph("getfbname", "GET", "https://graph.facebook.com/", dicData);
	}

	/// <summary>
	/// After this, the Vs popup reads neither Server nor Friend, so Update shows 0 odds and Clicked
	/// takes the friend branch.
	/// </summary>
	public void setFriendName(string name)
	{
		this.mVsWhoSelect.selection = name;
	}

	/// <summary>
	/// Each frame this turns the popup arrows, handles the odds reply, and converts the slider
	/// positions into bet, score and odds values.
	/// </summary>
	void Update () {
		// The Type arrow turns -90 degrees on z once its container has more than four children,
		// and turns back +90 once the count drops to four or fewer. The Vs and Result arrows below
		// use a threshold of three.
		if(mBetTypeContainer.transform.childCount > 4 && onceType)
		{
			mArrowA.transform.Rotate(
				new Vector3(mArrowA.transform.localRotation.x,
				            mArrowA.transform.localRotation.y,
				            -90));
			onceType = false;
			popclickedType = true;
		}
		else if(mBetTypeContainer.transform.childCount <= 4 && popclickedType)
		{
			mArrowA.transform.Rotate(
				new Vector3(mArrowA.transform.localRotation.x,
				            mArrowA.transform.localRotation.y,
				            90));
			onceType = true;
			popclickedType = false;
		}
		if(mBetVsContainer.transform.childCount > 3 && onceVs)
		{
			mArrowB.transform.Rotate(
			                         new Vector3(mArrowB.transform.localRotation.x,
			            				mArrowB.transform.localRotation.y,
			           					-90));
			onceVs = false;
			popclickedVs = true;
		}
		else if(mBetVsContainer.transform.childCount <= 3 && popclickedVs)
		{
			mArrowB.transform.Rotate(
				new Vector3(mArrowB.transform.localRotation.x,
				            mArrowB.transform.localRotation.y,
				            90));
			onceVs = true;
			popclickedVs = false;
		}
		if(mBetMatchContainer.transform.childCount > 3 && onceResult)
		{
			mArrowC.transform.Rotate(
				new Vector3(mArrowC.transform.localRotation.x,
				            mArrowC.transform.localRotation.y,
				            -90));
			onceResult = false;
			popclickedResult = true;
		}
		else if(mBetMatchContainer.transform.childCount <= 3 && popclickedResult)
		{
			mArrowC.transform.Rotate(
				new Vector3(mArrowC.transform.localRotation.x,
				            mArrowC.transform.localRotation.y,
				            90));
			onceResult = true;
			popclickedResult = false;
		}

		// isDone() is true once, when the odds reply is parsed, so doOnce is set once. An empty
		// odds list marks the bet as expired, which hides the bet panel.
		if(mBettings.isDone())
		{
			print ("Data betting odds berjumlah : " + mBettings.getSize ().ToString ());
			// A reply with rows fills the correct-score and match-result lists and marks the bet
			// open. The flags are set through the parent's component here and through
			// mBetSelection in the else branch. In both cases doOnce makes the selection component
			// apply the state on its next Update.
			if(mBettings.getSize () > 0)
			{
				mCorrectScoreOddList = mBettings.filterByBetType("Ftb_Csc");
				mMatchResultOddList = mBettings.filterByBetType("Ftb_Mr3");
				transform.parent.GetComponent<MainSchedule_Betting_Selection> ().mBetExpired = false;
				transform.parent.GetComponent<MainSchedule_Betting_Selection> ().doOnce = true;
			}
			else
			{
				mBetSelection.mBetExpired = true;
				mBetSelection.doOnce = true;
			}

		}

		if(mBetSender.isDone())
		{
			print ("Registered");
		}

		if (mTeamASliderScore != null && mTeamBSliderScore != null && mScoreAText != null && mScoreBText != null	)
		{
			// Slider values run 0..1. Multiplying gives a bet of 0..100 coins and scores of 0..10,
			// so a slider at 0.37 shows 37. The bet is rounded to whole coins and the scores to
			// whole goals.
			mBettingValue = Mathf.Round(mBetAmount.sliderValue * 100);
			mBetText.text = mBettingValue.ToString ();

			mScoreAVal = Mathf.Round(mTeamASliderScore.sliderValue * 10);
			mScoreBVal = Mathf.Round(mTeamBSliderScore.sliderValue * 10);

			mScoreAText.text = mScoreAVal.ToString ();
			mScoreBText.text = mScoreBVal.ToString ();
			// mCurCoin changes only while the balance exceeds the bet; with a balance of 50 and a
			// bet of 50 or more, it keeps its last value.
			if ( mCoin > mBettingValue )
			{
				mCurCoin = (mCoin - mBettingValue);
			}


			// For Match Result, the popup wording maps to odds keys: Team A Win reads Win, Team B
			// Win reads Lose, and Draw reads Draw. Any other selection leaves the label and
			// selectionOdd as they were.
			if(mVsWhoSelect.selection.CompareTo("Server") == 0 && mTypeServer.selection.CompareTo("Match Result") == 0 && mMatchResultOddList != null)
			{
				
				if(mMatchResultSelect.selection.CompareTo("Draw") == 0)
				{
					float val = mBettings.getOdd("Draw", mMatchResultOddList);
					mOddsVal.text = val.ToString ();
					selectionOdd = val;
				}

				else if( mMatchResultSelect.selection.CompareTo("Team A Win") == 0 )
				{
					float val = mBettings.getOdd("Win", mMatchResultOddList);
					mOddsVal.text = val.ToString();
					selectionOdd = val;
				}

				else if( mMatchResultSelect.selection.CompareTo("Team B Win") == 0 )
				{
					float val = mBettings.getOdd("Lose", mMatchResultOddList);
					mOddsVal.text = val.ToString();
					selectionOdd = val;
				}

			}

			else if(mVsWhoSelect.selection.CompareTo("Server") == 0 && mTypeServer.selection.CompareTo("Correct Score") == 0 && mCorrectScoreOddList != null)
			{
				// The lookup key is built as "A - B" with spaces, for example "2 - 1". Clicked
				// sends the same score as "2-1" without spaces, so the two formats differ on
				// purpose or by accident and must not be unified blindly.
				float val = mBettings.getOdd(mScoreAText.text + " - " + mScoreBText.text, mCorrectScoreOddList);
				mOddsVal.text = val.ToString ();
				selectionOdd = val;
			}

			else
			{
				// In Friend mode the odds text written by OnSelectionChange2 stays, while any
				// other Vs selection, including a friend's name, shows 0. selectionOdd is cleared
				// either way.
				if(mVsWhoSelect.selection.CompareTo("Friend") != 0)
				{
					mOddsVal.text = "0";
				}
				selectionOdd = 0f;
			}
		}

		// Unlike the block above, this refilters the lists even when the reply has no rows.
		if(mBettings.isDone())
		{
			mCorrectScoreOddList = mBettings.filterByBetType("Ftb_Csc");
			mMatchResultOddList = mBettings.filterByBetType("Ftb_Mr3");
		}

	}

	/// <summary>
	/// Callback for the bet-type popup. Panel references are fetched again while null, so the
	/// callback still works before Start has set them. Only Correct Score and Match Result change
	/// anything; any other value leaves the panels and mBettingType as they are.
	/// </summary>
	void OnSelectionChange(string val)
	{

		if(mCorScorePanel == null)
		{
			mCorScorePanel = transform.FindChild ("Correct Score").GetComponent<UIPanel>();
		}
		if(mMatchResultPanel == null)
		{
			mMatchResultPanel = transform.FindChild("Match Result").GetComponent<UIPanel> ();
		}
		if(mHandicapPanel == null)
		{
			mHandicapPanel = transform.FindChild ("Panel Handicap").GetComponent<UIPanel> ();
		}

		// mBettingType is the key Clicked uses to build the choice string and to get the bet type
		// code.
		if(val == "Correct Score")
		{
			mCorScorePanel.gameObject.SetActive(true);
			mMatchResultPanel.gameObject.SetActive(false);
			mBettingType = "Correct Score";
			mHandicapPanel.gameObject.SetActive(false);
		}

		else if(val == "Match Result")
		{
			mMatchResultPanel.gameObject.SetActive(true);
			mHandicapPanel.gameObject.SetActive(false);
			mCorScorePanel.gameObject.SetActive(false);
			mBettingType = "Match Result";
		}
	}

	/// <summary>
	/// Callback for the Vs popup: it fetches each reference it needs while null, then lays out the
	/// form for a server or friend bet.
	/// </summary>
	void OnSelectionChange2(string val)
	{
		if(mVsWhoSelect == null)
		{
			mVsWhoSelect = GameObject.Find("Popup List Vs").GetComponent<UIPopupList>();
		}
		if(mSelectedFriend == null)
		{
			mSelectedFriend = mVsWhoSelect.transform.FindChild ("Label").GetComponent<UILabel>();
		}

		if(mTypeFriend == null)
		{
			mTypeFriend = GameObject.Find ("Popup Friend").GetComponent<UIPopupList>();
		}
		if(mTypeServer == null)
		{
			mTypeServer = GameObject.Find("Popup List Type").GetComponent<UIPopupList>();
		}
		// The Vs popup sends its first selection at its own Start, which can run before this one's.
		if(mHandicapPanel == null)
		{
			mHandicapPanel = transform.FindChild ("Panel Handicap").GetComponent<UIPanel> ();
		}
		if(mMatchResultPanel == null)
		{
			mMatchResultPanel = transform.FindChild("Match Result").GetComponent<UIPanel> ();
		}
		if(mOddsContainer == null)
		{
			mOddsContainer = GameObject.Find("Odds_Container");
		}
		if(mBetTypeContainer == null)
		{
			mBetTypeContainer = GameObject.Find ("Betting Type");
		}

		switch (val) {
		// Server mode shows the bet type and odds controls and places the Match Result panel at y
		// = -180. Whether that panel is visible is left to OnSelectionChange.
		case "Server":
			mTypeFriend.gameObject.SetActive (false);
			mHandicapPanel.gameObject.SetActive (false);
			mOddsContainer.SetActive(true);
			mMatchResultPanel.transform.localPosition = new Vector3(mMatchResultPanel.transform.localPosition.x, -180, mMatchResultPanel.transform.localPosition.z);
			mBetTypeContainer.gameObject.SetActive (true);
			break;
		// Friend mode offers only Match Result plus a handicap. It moves the Match Result panel up
		// to y = -66 and opens the Facebook friend picker.
		case "Friend":
			mTypeFriend.gameObject.SetActive (false);
			mBetTypeContainer.gameObject.SetActive (false);
			mOddsContainer.SetActive(false);
			mCorScorePanel.gameObject.SetActive (false);
			FacebookSNS.Instance().ShowFriendPicker(false, 0, FacebookFriendFilter.NoFilter);
			mMatchResultPanel.transform.localPosition = new Vector3(mMatchResultPanel.transform.localPosition.x, -66, mMatchResultPanel.transform.localPosition.z);
			mHandicapPanel.gameObject.SetActive (true);
			mMatchResultPanel.gameObject.SetActive (true);
			// In this mode the label shows 2 while selectionOdd is 1, so the shown odds and the
			// value sent differ.
			mOddsVal.text = "2";
			selectionOdd = 1f;
			break;
		// Any other value keeps the current layout and only resets the odds label and
		// selectionOdd.
		default:
			mOddsVal.text = "2";
			selectionOdd = 1f;
			break;
		}
	}

	/// <summary>
	/// Sends the bet using the values Update computed last. The choice string depends on
	/// mBettingType: the popup selection for Match Result, A-B for Correct Score, the handicap
	/// label for As_Hcp, and empty when no type has been chosen.
	/// </summary>
	void Clicked(){
		mBetAmmount = mBettingValue.ToString();
		if(mVsWhoSelect == null)
		{
			mVsWhoSelect = GameObject.Find ("Popup List Vs").GetComponent<UIPopupList>();
		}
		string val = string.Empty;
		switch (mBettingType) {
		case "Match Result" : 
			val = mMatchResultSelect.selection;
			break;
		case "Correct Score" : 
			val = mScoreAText.text + "-" + mScoreBText.text;
			break;
		case "As_Hcp" : 
			val = mLabelHandicapOdds.text;
			break;
		}

		string responseErrorMsg = string.Empty;
		string userID = PlayerPrefs.GetString("userid");
		string matchID = PlayerPrefs.GetString ("matchid");
		int convertedBettingValue = 0;
		// The bet is a whole number of coins, so its text parses as an int.
		int.TryParse (mBettingValue.ToString(), out convertedBettingValue);

		// Only an exact Server selection goes to the server; Friend, or a friend's name, takes the
		// friend branch.
		if(mVsWhoSelect.selection.CompareTo("Server") == 0)
		{
			// mAppRequest turns the bet type text into the code that the request carries.
			mBetSender.betRequest(userID,matchID,mAppRequest.getBetTypeCode(mBettingType),val,convertedBettingValue,selectionOdd,ref responseErrorMsg);
			mBetToServerOnce = true;

		}

		else
		{
			// Friend bets take the match result (the only choice friend mode shows) and the handicap
			// from the Handicap_odds stepper. The name, the key/value dictionary and the parsed label
			// odds are built here but not sent.
			val = mMatchResultSelect.selection;
			float odds = GameObject.Find("Handicap_odds").GetComponent<MainSchedule_BettingHandicapOdds>().getCurrentHandicap();
			string userName = PlayerPrefs.GetString("username");
			System.Collections.Generic.List<string> lstFriends = new System.Collections.Generic.List<string>();
			lstFriends.Add(this._mnFriendID.ToString());
			System.Collections.Generic.Dictionary<string, string> appdata = new System.Collections.Generic.Dictionary<string,string>();
			appdata.Add("Key0", "Val0");
			appdata.Add("Key1", "Val1");
			float val_odds_num = 0;
			float.TryParse(mOddsVal.text, out val_odds_num);
			selectionOdd = 1f;
			// The handicap goes in as the odds argument, 1 as the selection odds, and the match
			// result as the choice.
			mAppRequest.betFriendRequest(userID,this._mnFriendID.ToString(),matchID,odds,selectionOdd,convertedBettingValue,val);
		}

		// After either send, the header coins are refreshed through Main and the slider returns to
		// 0, so the next Update shows a bet of 0.
		Main main = GameObject.Find ("Anchor").GetComponent<Main> ();
		main.doUpdateCoins ();

		mBetAmount.sliderValue = 0.0f;


	} // End of Clicked
} // Main Schedule Betting
