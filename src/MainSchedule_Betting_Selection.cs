/*
 * Decides whether the betting form or a message label shows, and plays a one-time slider tutorial.
 * Update shows the tutorial when the head-to-head content's x lies between -3500 and -2991 (for
 * example -3200), then saves the tutorial setting as off. When MainSchedule_Betting sets doOnce
 * after the odds reply, the next Update applies one state. A userid of "0" shows the sign-in
 * label, an expired or empty bet shows Not Available, and anything else shows the form.
 */
using UnityEngine;

public class MainSchedule_Betting_Selection : MonoBehaviour {

	private GameObject mH2HPanel;

	/// <summary>
	/// The bet panel, and the label shown in its place.
	/// </summary>
	public GameObject BetPanel;
	public GameObject LabelBet;

	private bool LabelSignIn = false;
	private bool TutorialIsOn;
	private bool isOnce = true;

	private float mLineTop = -2991.0f;
	private float mLineDown = -3500.0f;

	private Main mScriptMain;

	public bool mBetExpired = false;
	// End of variable block

	void Start () {
		mScriptMain = GameObject.Find("Anchor").GetComponent<Main>();
		mH2HPanel = GameObject.Find("UIPanelHtoH_content");
		BetPanel = GameObject.Find ("Betting_UIPanel");
		LabelBet = GameObject.Find ("Label_SignIn1st");
		BetPanel.SetActive (true);
		LabelBet.SetActive (false);

		TutorialIsOn = mScriptMain.DataSetting.GetPikTutorial() ;
	}
	
	// Update is called once per frame
	void Update () {


		if (this.mH2HPanel.transform.localPosition.x < mLineTop)
		{
			if (this.mH2HPanel.transform.localPosition.x > mLineDown)
			{
				if(this.BetPanel.activeSelf && TutorialIsOn && isOnce)
				{
					mScriptMain.ShowPikTutorial("Coin Amount", "Move the slider handle to left or right to adjust the Coin Amount", 30.6f);
					mScriptMain.DataSetting.SetPikTutorial(false);
					mScriptMain.SaveSettingData();
					isOnce = false;
				}
			}
		}

		if (doOnce)
		{
			if (string.Compare(PlayerPrefs.GetString("userid"), "0") == 0)
			{
				BetPanel.SetActive(false);
				LabelBet.SetActive(true);
				print("user tidak login ke facebook, maka jendela betting ditutup !!!");
			}

			else
			{
				LabelBet.SetActive(false);
				print("user login ke facebook");
				if (this.mBetExpired)
				{
					print("jedela betting ditutup karena betting telah expired atau lebih dari 80 menit atau data odds tidak ada !!!");
					LabelBet.SetActive(true);
					LabelBet.GetComponentInChildren<UILabel>().text = "Not Available\nor Expired";
					BetPanel.SetActive(false);
				}
				else
				{
					print("jendela betting dibuka");
					BetPanel.SetActive(true);
					LabelBet.SetActive(false);
				}
			}



			doOnce = false;
		}

	} // End of Update Function

	public bool SignInStatus = false;
	/// <summary>
	/// Set by MainSchedule_Betting when the odds reply is handled, and cleared after one pass so
	/// the panel state is applied once per reply.
	/// </summary>
	public bool doOnce = false;


}
