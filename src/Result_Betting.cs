/*
 * Backs one bet row: it holds the row's redeem id and, on SelfDestroy, redeems that bet, removes
 * the row and has Main refresh coins and profile.
 */
using UnityEngine;
using System.Text;

public class Result_Betting : MonoBehaviour {

	private int RedeemID;	
	private SoccerData.RedeeemCoins mRedeeemCoins;
	private string mErrorMessage;
	private SoccerData.Profile mProfile;
	private Main mScriptMain;

	public RedeemCoin mScriptRedeemCoin;
	
	public void setRedeemID(int ID) {
		RedeemID = ID;
	}
	
	void Start () {		
		// Four parents up (UIGrid, Tween, match block) is the RedeemCoin list object, which
		// carries the RedeeemCoins data.
		mRedeeemCoins = gameObject.transform.parent.parent.parent.parent.GetComponent<SoccerData.RedeeemCoins>();
		mScriptMain = GameObject.Find("Anchor").GetComponent<Main>();
	}
	
	void Update () {		
	}

	void SelfDestroy() {
		string userid = PlayerPrefs.GetString("userid");
		mRedeeemCoins.redeemUserCoin(RedeemID, userid, ref mErrorMessage);	
		gameObject.SetActive(false);
		Object.Destroy(gameObject);
		mScriptMain.doUpdateCoins();
		mScriptMain.mProfileUI.doUpdateProfile();
	}
}
