using UnityEngine;
using System.Text;

/// <summary>
/// Lets the player pick a friend from a popup and send them an amount chosen with a slider.
/// </summary>
public class SendCoin : MonoBehaviour {
	private UISlider mCoinSlider;
	private UILabel mCoinLabel;
	private UIPopupList mFriendList;
	private float mCoinVal;

	private SoccerData.Profile mProfile;
	private SoccerData.UserFacebookFriends mFriends;
	private string mErrorMessage;

	private string senderID, toID;
	private int coins;
	private System.Collections.Generic.Dictionary<string, string> dict;

	// Use this for initialization
	void Start () {
		print("SendCoin");
		// Components are added by string name, so renaming either SoccerData class breaks this at
		// runtime without a compile error.
		mFriends = gameObject.AddComponent("UserFacebookFriends") as SoccerData.UserFacebookFriends;
		mFriends.getReceiveCoin(PlayerPrefs.GetString("userid"), ref mErrorMessage);

		mProfile = gameObject.AddComponent("Profile") as SoccerData.Profile;

		mCoinSlider = GameObject.Find("Slider_Bet").GetComponent<UISlider>();
		mCoinLabel = GameObject.Find("Label_Coin_Val").GetComponent<UILabel>();

		mFriendList = GameObject.Find("Popup List_SelFriend").GetComponent<UIPopupList>();
		mFriendList.items.Clear();

		dict = new System.Collections.Generic.Dictionary<string, string>();
	}

	void clicked() {
		senderID = PlayerPrefs.GetString("userid");
		// Friend names are the keys, so if the selection isn't found toID is left null and that
		// null is what gets sent.
		dict.TryGetValue(mFriendList.selection, out toID);
		mProfile.sendCoin (senderID, toID, mCoinVal.ToString (), ref mErrorMessage);
	}

	// Update is called once per frame
	void Update () {
		if (mProfile.isDone()) {
			print("Must Get notification MSG FROM SERVER");
		}

		// isDone() is true once per reply (it then drops its connection), so each friend is added
		// once; dict.Add still throws on two friends sharing one name.
		if(mFriends.isDone()) {
			int ukuran_user = mFriends.getSize();
			for(int i=0; i<ukuran_user; i++) {
				mFriendList.items.Add(mFriends.getElementOf(i).getName());
				dict.Add(mFriends.getElementOf(i).getName(), mFriends.getElementOf(i).getid().ToString());
			}
		}
	}

	void OnSliderChange() {
		// The slider range 0 to 1 maps to 0 to 5000 coins, e.g. 0.25 gives 1250. The value is not
		// rounded and can have a fractional part.
		mCoinVal = mCoinSlider.sliderValue * 5000.0f;
		mCoinLabel.text = mCoinVal.ToString();
	}
}
