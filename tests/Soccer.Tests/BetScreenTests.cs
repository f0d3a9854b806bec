using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>Plain GameObjects where the screens' prefabs would put them, row prefabs built in code, and the requests sent.</summary>
static class Parts
{
	public static GameObject Make(string name, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	public static T Make<T>(string name, GameObject parent = null) where T : Component => Make(name, parent).AddComponent<T>();

	/// <summary>A prefab for Resources.Load, kept on an inactive shelf so that only its copies run.</summary>
	public static GameObject Prefab(string path)
	{
		var shelf = Make("Shelf");
		shelf.SetActive(false);
		return (GameObject)(Resources.assets[path] = Make(path.Substring(path.LastIndexOf('/') + 1), shelf));
	}

	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	/// <summary>The request line holding this text, once the server stand-in has printed it.</summary>
	public static string Request(string part)
	{
		SpinWait.SpinUntil(() => Stage.Requests.Any(r => r.Contains(part)), 2000);
		return Stage.Requests.FirstOrDefault(r => r.Contains(part));
	}
}

/// <summary>The bet screens of a match (odds and bets, friend bets, the bet lists) and redeeming a won bet.</summary>
public class BetScreenTests
{
	const string Api = "GET http://api.scorefeed.example/speedscore/";
	const string Odds = "BETDATA;Ftb_Mr3,Match Result,Win,1.5;Ftb_Mr3,Match Result,Draw,3.2;Ftb_Csc,Correct Score,2 - 1,8";

	static UIPopupList Popup(string name, GameObject parent, string selection, string message = null)
	{
		var popup = Parts.Make<UIPopupList>(name, parent);
		popup.functionName = null;
		popup.selection = selection;
		popup.eventReceiver = parent;
		popup.functionName = message;
		return popup;
	}

	/// <summary>The bet panel of match 77 after its first frame: "Betting" (the selection) holding the form.</summary>
	static GameObject BetForm(string userid, string odds)
	{
		Stage.Begin();
		Stage.Write("betdata.77.txt", odds);
		PlayerPrefs.SetString("userid", userid);
		PlayerPrefs.SetString("matchid", "77");
		Scene.Build();
		Parts.Make("UIPanelHtoH_content");
		Parts.Make("Betting_UIPanel");
		Parts.Make<UILabel>("Label_SignIn1st").text = "Sign in first";
		var form = Parts.Make("Form", Parts.Make<MainSchedule_Betting_Selection>("Betting").gameObject);
		foreach (var name in new[] { "Arrow_Result", "Arrow_Type", "Arrow_Vs", "Betting Type", "Betting VS", "Odds_Container" }) Parts.Make(name, form);
		foreach (var name in new[] { "Correct Score", "Match Result", "Panel Handicap" }) Parts.Make<UIPanel>(name, form);
		foreach (var name in new[] { "Slider_Bet", "Slider_CorScoreA", "Slider_CorScoreB" }) Parts.Make<UISlider>(name, form);
		foreach (var name in new[] { "Label_Bet", "Label_Score A", "Label_Score B", "LabelHandicap_odds", "Header_CoinText", "Label_OddsValue" }) Parts.Make<UILabel>(name, form);
		Parts.Make<MainSchedule_BettingHandicapOdds>("Handicap_odds", GameObject.Find("Panel Handicap")).TargetLabel = Parts.Get<UILabel>("LabelHandicap_odds");
		Popup("Popup List Match_Result", form, "Draw");
		Popup("Popup List Type", form, "Bet Type", "OnSelectionChange");
		Parts.Make<UILabel>("Label", Popup("Popup List Vs", form, "Server", "OnSelectionChange2").gameObject);
		Popup("Popup Friend", form, "");
		form.AddComponent<MainSchedule_Betting>();
		Player.Frame();
		return form;
	}

	[Theory]
	[InlineData("Match Result", 0f, 0f, "1.5", "Ftb_Mr3&choice=Team%20A%20Win")]
	[InlineData("Correct Score", 0.2f, 0.1f, "8", "Ftb_Csc&choice=2-1")]
	public void BetAgainstTheServerSendsTheChoiceWithTheOddShown(string type, float goalsA, float goalsB, string odd, string choice)
	{
		var form = BetForm("7", Odds);
		Parts.Get<UIPopupList>("Popup List Type").selection = type;
		Parts.Get<UIPopupList>("Popup List Match_Result").selection = "Team A Win";
		Parts.Get<UISlider>("Slider_CorScoreA").sliderValue = goalsA;
		Parts.Get<UISlider>("Slider_CorScoreB").sliderValue = goalsB;
		Parts.Get<UISlider>("Slider_Bet").sliderValue = 0.25f;
		Assert.True(Stage.RunUntil(() => Parts.Get<UILabel>("Label_OddsValue").text == odd));
		Assert.Equal("25", Parts.Get<UILabel>("Label_Bet").text);

		form.SendMessage("Clicked");
		Assert.Equal(Api + "betdata.php?matchid=77&userid=7&bettype=" + choice + "&coins=25&odd=" + odd + "&event=setmrbet", Parts.Request("event=setmrbet"));
		Assert.Equal(0f, Parts.Get<UISlider>("Slider_Bet").sliderValue);
	}

	[Theory]
	[InlineData("7", Odds, true, "Sign in first")]
	[InlineData("0", Odds, false, "Sign in first")]
	[InlineData("7", "NOBETDATA", false, "Not Available\nor Expired")]
	public void BetPanelShowsOnlyToASignedInUserWhileTheMatchHasOdds(string userid, string odds, bool shown, string label)
	{
		BetForm(userid, odds);
		var selection = Parts.Get<MainSchedule_Betting_Selection>("Betting");
		Player.Run(1);
		Assert.Equal(shown, selection.BetPanel.activeSelf);
		Assert.Equal(!shown, selection.LabelBet.activeSelf);
		Assert.Equal(label, selection.LabelBet.GetComponent<UILabel>().text);
	}

	[Fact]
	public void FriendBetGoesToTheFriendThePickerReturnsWithTheHandicap()
	{
		var form = BetForm("7", Odds);
		var vs = Parts.Get<UIPopupList>("Popup List Vs");
		vs.selection = "Friend";
		Player.Frame();
		var stepper = Parts.Get<MainSchedule_BettingHandicapOdds>("Handicap_odds");
		stepper.SendMessage("ClickedUp");
		stepper.SendMessage("ClickedUp");
		Parts.Get<UIPopupList>("Popup List Match_Result").selection = "Team B Win";
		Parts.Get<UISlider>("Slider_Bet").sliderValue = 0.5f;
		// The friend picker hands back the friend's id, then the name.
		form.SendMessage("setFriendID", 1234);
		form.SendMessage("setFriendName", "Ann");
		Player.Frame();
		Assert.Equal("Ann", vs.selection);

		form.SendMessage("Clicked");
		Assert.Equal(Api + "betdata.php?event=betfrreq&userid=7&frid=1234&matchid=77&vo=0.75&odd=1&coins=50&choice=Team%20B%20Win&type=Frd_MrReq", Parts.Request("event=betfrreq"));
	}

	[Fact]
	public void HandicapStepsByAQuarterBetweenAQuarterAndFour()
	{
		Stage.Begin();
		var stepper = Parts.Make<MainSchedule_BettingHandicapOdds>("Handicap_odds");
		stepper.TargetLabel = Parts.Make<UILabel>("LabelHandicap_odds");
		Player.Frame();
		stepper.SendMessage("ClickedDown");
		Assert.Equal("0.25", stepper.TargetLabel.text);
		for (int i = 0; i < 20; i++) stepper.SendMessage("ClickedUp");
		Assert.Equal(("4", 4f), (stepper.TargetLabel.text, stepper.getCurrentHandicap()));
		stepper.SendMessage("ClickedDown");
		Assert.Equal("3.75", stepper.TargetLabel.text);
	}

	/// <summary>The three bet lists of match 77 for user 7 (request, waiting, ongoing) and the "unavailable" label, once drawn.</summary>
	static GameObject[] BetLists()
	{
		Stage.Begin();
		PlayerPrefs.SetString("userid", "7");
		PlayerPrefs.SetString("matchid", "77");
		Stage.Write("user_request.onrequest.txt", "ONREQUEST;41,Ann,Ayr - Bath,Win,1.5,20,1700000000,1699990000,0.5");
		Stage.Write("user_request.onwaiting.txt", "ONWAITING;42,Bob,Ayr - Bath,Draw,1,30,1700000000,1699990000,0.25");
		Stage.Write("user_request.ongoing.txt", "ONGOING;43,Cid,Ayr - Bath,Lose,1.8,50,1700000000,1699990000,0");
		foreach (var name in new[] { "item", "Waiting", "OnGoing" })
		{
			var row = Parts.Prefab("Schedules/PrefabSchedule_BetStat_" + name);
			row.AddComponent<MainSchedule_BetStatContent>();
			Parts.Make<UILabel>("Label Bet_Coin", row);
			Parts.Make("Accept Button", row);
		}
		var lists = new[] { "Bet_1request", "Bet_2waiting", "Bet_3ongoing" }.Select(name => Parts.Make(name)).ToArray();
		foreach (var list in lists) Parts.Make("Tween", list);
		var unavailable = Parts.Make("LabelifBetStatUnavailable");
		Parts.Make<MainSchedule_BetStat>("Table_BetStat");
		Assert.True(Stage.RunUntil(() => lists.All(list => list.transform.Find("Tween").childCount == 1)));
		Player.Frame();
		return lists.Append(unavailable).ToArray();
	}

	static Transform Row(GameObject list) => list.transform.Find("Tween").GetChild(0);

	[Fact]
	public void BetListsShowTheirRowsAndOngoingBetsTheirPayout()
	{
		var lists = BetLists();
		Assert.Equal(new[] { true, true, true, false }, lists.Select(list => list.activeSelf));
		Assert.Equal(new Vector3(150, -180, 2), Row(lists[0]).Find("Accept Button").localPosition);
		Assert.False(Row(lists[1]).Find("Accept Button").gameObject.activeSelf);
		Assert.Equal("30", Row(lists[1]).Find("Label Bet_Coin").GetComponent<UILabel>().text);
		Assert.Equal("90", Row(lists[2]).Find("Label Bet_Coin").GetComponent<UILabel>().text);
	}

	[Fact]
	public void ARegisteredBetReloadsOnlyTheOngoingList()
	{
		var lists = BetLists();
		Stage.Write("user_request.ongoing.txt", "ONGOING;43,Cid,Ayr - Bath,Lose,1.8,50,1700000000,1699990000,0;44,Dan,Ayr - Bath,Win,2,10,1700000000,1699995000,0");
		Parts.Get<MainSchedule_BetStat>("Table_BetStat").mOkFoWUpdate = true;   // as the BETOK reply does
		Assert.True(Stage.RunUntil(() => lists[2].transform.Find("Tween").childCount == 2));
		Assert.Equal(new[] { 1, 1 }, lists.Take(2).Select(list => list.transform.Find("Tween").childCount));
	}

	[Fact]
	public void AnsweringARequestAndCancellingAWaitingBetSendTheirBetIds()
	{
		var lists = BetLists();
		var request = Row(lists[0]).gameObject;
		var waiting = Row(lists[1]).gameObject;
		request.SendMessage("OnSelectionChange", "Accept");
		request.SendMessage("OnSelectionChange", "Reject");
		waiting.SendMessage("Clicked");

		Assert.Equal(Api + "user_request.php?betid=41&event=acceptbet", Parts.Request("event=acceptbet"));
		Assert.Equal(Api + "user_request.php?betid=41&event=rejectbet", Parts.Request("event=rejectbet"));
		Assert.Equal(Api + "user_request.php?&betid=42&event=cncwaitbet", Parts.Request("event=cncwaitbet"));
		Assert.True(waiting == null);
	}

	[Fact]
	public void RedeemingAWonBetSendsItsIdDropsTheRowAndAsksForTheCoins()
	{
		Stage.Begin();
		PlayerPrefs.SetString("userid", "7");
		var main = Scene.Build().GetComponent<Main>();
		var profile = Parts.Make("Profile");
		profile.SetActive(false);
		main.mProfileUI = profile.AddComponent<Profile_Created>();
		// The redeem table as RedeemCoin lays it out: table, match, Tween, UIGrid, row.
		var table = Parts.Make("Table_Redeem");
		table.AddComponent("HttpConnection");
		table.AddComponent("RedeeemCoins");
		var row = Parts.Make<Result_Betting>("Row", Parts.Make("UIGrid", Parts.Make("Tween", Parts.Make("Match1", table))));
		row.setRedeemID(31);
		Player.Frame();

		row.SendMessage("SelfDestroy");
		Assert.Equal(Api + "betdata.php?userid=7&betid=31&event=doredeem", Parts.Request("event=doredeem"));
		Assert.Equal(Api + "personal_data.php?&userid=7&event=getcoin", Parts.Request("event=getcoin"));
		Assert.True(row == null);
	}
}
