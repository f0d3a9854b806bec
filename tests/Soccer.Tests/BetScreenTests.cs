/*
 * Tests the match betting screens by building each one by hand. Stage.Write lays down the server's
 * replies under file names, PlayerPrefs gives the user and the match, Child and Make create the
 * named objects, and Player runs frames. Each test calls Stage.Begin first, then builds, then acts
 * by setting popups and sliders or by sending the messages a click would send. Results are read
 * back from labels and slider values, and outgoing requests are checked with Sent against the full
 * expected URL.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Prefab;
using static Stage;

/// <summary>The bet screens of a match (odds and bets, friend bets, the bet lists) and redeeming a won bet.</summary>
public class BetScreenTests
{
	/// <summary>
	/// A bet data reply for match 77: after the BETDATA header come semicolon-separated records of
	/// bet code, bet type, choice and odd. The theory below expects the Win record's odd of 1.5 for
	/// a Team A Win choice, and the 2 - 1 record's odd of 8 for a correct score of 2-1.
	/// </summary>
	const string Odds = "BETDATA;Ftb_Mr3,Match Result,Win,1.5;Ftb_Mr3,Match Result,Draw,3.2;Ftb_Csc,Correct Score,2 - 1,8";

	/// <summary>
	/// Looks the object up by name in the whole scene, so the names the helpers create must be
	/// unique.
	/// </summary>
	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	/// <summary>
	/// The function name is cleared before the selection is set, and the receiver and message are
	/// attached only afterwards, so the starting selection goes in without sending a message.
	/// </summary>
	static UIPopupList Popup(string name, GameObject parent, string selection, string message = null)
	{
		var popup = Child<UIPopupList>(parent, name);
		popup.functionName = null;
		popup.selection = selection;
		popup.eventReceiver = parent;
		popup.functionName = message;
		return popup;
	}

	/// <summary>The bet panel of match 77 after its first frame: "Betting" (the selection) holding the form.</summary>
	static GameObject BetForm(string userid, string odds, string vsFirst = null)
	{
		Stage.Begin();
		Stage.Write("betdata.77.txt", odds);
		PlayerPrefs.SetString("userid", userid);
		PlayerPrefs.SetString("matchid", "77");
		Scene.Build();
		Child(null, "UIPanelHtoH_content");
		Child(null, "Betting_UIPanel");
		// The label starts with the sign-in text: the theory below expects it kept for a
		// signed-out user and replaced when the match has no odds.
		Child<UILabel>(null, "Label_SignIn1st").text = "Sign in first";
		// The form is a child of the Betting selection object. Its parts below are empty named
		// objects carrying only the components the checks need.
		var form = Child(Child<MainSchedule_Betting_Selection>(null, "Betting").gameObject, "Form");
		foreach (var name in new[] { "Arrow_Result", "Arrow_Type", "Arrow_Vs", "Betting Type", "Betting VS", "Odds_Container" }) Child(form, name);
		foreach (var name in new[] { "Correct Score", "Match Result", "Panel Handicap" }) Child<UIPanel>(form, name);
		foreach (var name in new[] { "Slider_Bet", "Slider_CorScoreA", "Slider_CorScoreB" }) Child<UISlider>(form, name);
		foreach (var name in new[] { "Label_Bet", "Label_Score A", "Label_Score B", "LabelHandicap_odds", "Header_CoinText", "Label_OddsValue" }) Child<UILabel>(form, name);
		// Points the handicap stepper at the label it writes its value to.
		Child<MainSchedule_BettingHandicapOdds>(GameObject.Find("Panel Handicap"), "Handicap_odds").TargetLabel = Get<UILabel>("LabelHandicap_odds");
		Popup("Popup List Match_Result", form, "Draw");
		Popup("Popup List Type", form, "Bet Type", "OnSelectionChange");
		Child<UILabel>(Popup("Popup List Vs", form, "Server", "OnSelectionChange2").gameObject, "Label");
		Popup("Popup Friend", form, "");
		form.AddComponent<MainSchedule_Betting>();
		if (vsFirst != null) form.SendMessage("OnSelectionChange2", vsFirst);   // as NGUI's popup does at its own Start
		// One frame, so the components added above get their first run before the test acts.
		Player.Frame();
		return form;
	}

	/// <summary>
	/// The cases expect ten goals per full slider, rounded to the nearest goal: 0.23 x 10 = 2.3
	/// gives 2 and 0.08 x 10 = 0.8 gives 1, the same 2-1 as 0.2 and 0.1.
	/// </summary>
	[Theory]
	[InlineData("Match Result", 0f, 0f, "1.5", "Ftb_Mr3&choice=Team%20A%20Win")]
	[InlineData("Correct Score", 0.2f, 0.1f, "8", "Ftb_Csc&choice=2-1")]
	[InlineData("Correct Score", 0.23f, 0.08f, "8", "Ftb_Csc&choice=2-1")]   // sliders between two scores
	public void BetAgainstTheServerSendsTheChoiceWithTheOddShown(string type, float goalsA, float goalsB, string odd, string choice)
	{
		var form = BetForm("7", Odds);
		Get<UIPopupList>("Popup List Type").selection = type;
		Get<UIPopupList>("Popup List Match_Result").selection = "Team A Win";
		Get<UISlider>("Slider_CorScoreA").sliderValue = goalsA;
		Get<UISlider>("Slider_CorScoreB").sliderValue = goalsB;
		Get<UISlider>("Slider_Bet").sliderValue = 0.6f;   // 0.6 x 100 is 60.000004 in floats: the stake is whole coins
		// The odds label changes over frames, so the test waits for it to show the chosen record's
		// odd instead of reading it at once.
		Assert.True(Stage.RunUntil(() => Get<UILabel>("Label_OddsValue").text == odd));
		Assert.Equal("60", Get<UILabel>("Label_Bet").text);

		form.SendMessage("Clicked");
		// The request carries the match, the user, the bet code with the URL-encoded choice, the
		// whole-coin stake and the odd that was shown.
		Sent(Api + "betdata.php?matchid=77&userid=7&bettype=" + choice + "&coins=60&odd=" + odd + "&event=setmrbet");
		// After sending, the stake slider is expected back at zero.
		Assert.Equal(0f, Get<UISlider>("Slider_Bet").sliderValue);
	}

	[Fact]
	public void TheVsPopupMaySendItsFirstSelectionBeforeTheFormStarts()
	{
		// The Vs popup's message arrives before the form's first frame; the test checks only that
		// this logs no error.
		BetForm("7", Odds, vsFirst: "Server");
		Assert.Empty(Player.Errors);
	}

	/// <summary>
	/// A user id of 0 is a user who has not signed in, and NOBETDATA is a reply with no odds for
	/// the match.
	/// </summary>
	[Theory]
	[InlineData("7", Odds, true, "Sign in first")]
	[InlineData("0", Odds, false, "Sign in first")]
	[InlineData("7", "NOBETDATA", false, "Not Available\nor Expired")]
	public void BetPanelShowsOnlyToASignedInUserWhileTheMatchHasOdds(string userid, string odds, bool shown, string label)
	{
		BetForm(userid, odds);
		var selection = Get<MainSchedule_Betting_Selection>("Betting");
		Player.Run(1);
		Assert.Equal(shown, selection.BetPanel.activeSelf);
		Assert.Equal(!shown, selection.LabelBet.activeSelf);
		Assert.Equal(label, selection.LabelBet.GetComponent<UILabel>().text);
	}

	[Fact]
	public void FriendBetGoesToTheFriendThePickerReturnsWithTheHandicap()
	{
		var form = BetForm("7", Odds);
		var vs = Get<UIPopupList>("Popup List Vs");
		// Lists friends as id:name pairs for the friend picker used once Friend is chosen; the
		// asserts expect the first entry, Ann with id 1234.
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", "1234:Ann,55:Bob");
		vs.selection = "Friend";
		Player.Frame();
		var stepper = Get<MainSchedule_BettingHandicapOdds>("Handicap_odds");
		// Two quarter steps up from the starting handicap of 0.25 give the 0.75 that is sent as vo
		// below.
		stepper.SendMessage("ClickedUp");
		stepper.SendMessage("ClickedUp");
		Get<UIPopupList>("Popup List Match_Result").selection = "Team B Win";
		// Half the slider is a 50-coin stake, just as 0.6 gave 60 above.
		Get<UISlider>("Slider_Bet").sliderValue = 0.5f;
		// The friend picker hands back the friend's id, then the name.
		Assert.True(Stage.RunUntil(() => vs.selection == "Ann"));
		// Environment variables are shared by the whole process, so the list is cleared before
		// another test can see it.
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", null);

		form.SendMessage("Clicked");
		// A friend bet goes as a betfrreq request with the friend's id, the handicap, an odd of 1
		// and the stake.
		Sent(Api + "betdata.php?event=betfrreq&userid=7&frid=1234&matchid=77&vo=0.75&odd=1&coins=50&choice=Team%20B%20Win&type=Frd_MrReq");
	}

	[Fact]
	public void ABetOnAMatchOfACompetitionsFixturesRefreshesTheHeaderCoins()
	{
		var form = BetForm("7", Odds);
		// The coin reply the header is expected to show once the bet is placed.
		Stage.Write("personal_data.getcoin.txt", "GETCOIN,2500");
		Make("Schedules/PanelSchedulesHead4");
		Player.Frame();
		Child<SubCompetition_FixturesContent>(null, "Fixture_item1").SendMessage("Clicked");   // a match of a competition's fixtures
		Get<UISlider>("Slider_Bet").sliderValue = 0.5f;
		Player.Frame();
		form.SendMessage("Clicked");
		// The header is checked by its text, so the test waits until the refreshed 2500 arrives.
		Assert.True(Stage.RunUntil(() => Text("LabelCoin") == "2500"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void HandicapStepsByAQuarterBetweenAQuarterAndFour()
	{
		Stage.Begin();
		var stepper = Child<MainSchedule_BettingHandicapOdds>(null, "Handicap_odds");
		stepper.TargetLabel = Child<UILabel>(null, "LabelHandicap_odds");
		Player.Frame();
		// A step down from the start stays at the lower bound of 0.25.
		stepper.SendMessage("ClickedDown");
		Assert.Equal("0.25", stepper.TargetLabel.text);
		// Twenty quarter steps up would pass 4, so the value is held at 4; one step down from
		// there gives 3.75.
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
		// Each row reply gives bet id, opponent, match, choice, odd, coins, two times and the
		// handicap. Each list gets one row.
		Stage.Write("user_request.onrequest.txt", "ONREQUEST;41,Ann,Ayr - Bath,Win,1.5,20,1700000000,1699990000,0.5");
		Stage.Write("user_request.onwaiting.txt", "ONWAITING;42,Bob,Ayr - Bath,Draw,1,30,1700000000,1699990000,0.25");
		Stage.Write("user_request.ongoing.txt", "ONGOING;43,Cid,Ayr - Bath,Lose,1.8,50,1700000000,1699990000,0");
		foreach (var name in new[] { "item", "Waiting", "OnGoing" })
		{
			// The row prefab of each list, with the labels the rows fill and an Accept button.
			var row = Make("Schedules/PrefabSchedule_BetStat_" + name, "Label Bet_Coin", "Label Bet_Name", "Label BetValue", "Label_BetType");
			row.AddComponent<MainSchedule_BetStatContent>();
			Child(row, "Accept Button");
		}
		var lists = new[] { "Bet_1request", "Bet_2waiting", "Bet_3ongoing" }.Select(name => Child(null, name)).ToArray();
		// Rows go under each list's Tween child, which is what the checks count.
		foreach (var list in lists) Child(list, "Tween");
		var unavailable = Child(null, "LabelifBetStatUnavailable");
		Child<MainSchedule_BetStat>(null, "Table_BetStat");
		// Waits until every list has drawn its single row; one more frame follows before the lists
		// are returned.
		Assert.True(Stage.RunUntil(() => lists.All(list => list.transform.Find("Tween").childCount == 1)));
		Player.Frame();
		return lists.Append(unavailable).ToArray();
	}

	static Transform Row(GameObject list) => list.transform.Find("Tween").GetChild(0);

	[Fact]
	public void BetListsShowTheirRowsAndOngoingBetsTheirPayout()
	{
		var lists = BetLists();
		// All three lists show, and the unavailable label stays hidden because every list has a
		// row.
		Assert.Equal(new[] { true, true, true, false }, lists.Select(list => list.activeSelf));
		// The request row names the opponent after "Vs" and shows the choice with its handicap in
		// brackets.
		Assert.Equal(("Vs Ann", "Win (0.5)", "Ayr - Bath"), (Text(Row(lists[0]), "Label Bet_Name"), Text(Row(lists[0]), "Label BetValue"), Text(Row(lists[0]), "Label_BetType")));
		Assert.Equal(new Vector3(150, -180, 2), Row(lists[0]).Find("Accept Button").localPosition);
		// Waiting rows hide the Accept button and show the stake.
		Assert.False(Row(lists[1]).Find("Accept Button").gameObject.activeSelf);
		Assert.Equal("30", Row(lists[1]).Find("Label Bet_Coin").GetComponent<UILabel>().text);
		// Ongoing rows show the payout: 50 coins at 1.8 is 90.
		Assert.Equal("90", Row(lists[2]).Find("Label Bet_Coin").GetComponent<UILabel>().text);
	}

	[Fact]
	public void ARegisteredBetReloadsOnlyTheOngoingList()
	{
		var lists = BetLists();
		Stage.Write("user_request.ongoing.txt", "ONGOING;43,Cid,Ayr - Bath,Lose,1.8,50,1700000000,1699990000,0;44,Dan,Ayr - Bath,Win,2,10,1700000000,1699995000,0");
		Get<MainSchedule_BetStat>("Table_BetStat").mOkFoWUpdate = true;   // as the BETOK reply does
		// Only the ongoing list reloads. It grows to two rows, while the other two lists keep one
		// row each instead of gaining a second copy.
		Assert.True(Stage.RunUntil(() => lists[2].transform.Find("Tween").childCount == 2));
		Assert.Equal(new[] { 1, 1 }, lists.Take(2).Select(list => list.transform.Find("Tween").childCount));
	}

	[Fact]
	public void AnsweringARequestAndCancellingAWaitingBetSendTheirBetIds()
	{
		var lists = BetLists();
		var request = Row(lists[0]).gameObject;
		var waiting = Row(lists[1]).gameObject;
		// A request row answers through its popup's selection message, and each answer is sent
		// with the row's bet id, 41.
		request.SendMessage("OnSelectionChange", "Accept");
		request.SendMessage("OnSelectionChange", "Reject");
		waiting.SendMessage("Clicked");

		Sent(Api + "user_request.php?betid=41&event=acceptbet");
		Sent(Api + "user_request.php?betid=41&event=rejectbet");
		Sent(Api + "user_request.php?&betid=42&event=cncwaitbet");
		// Cancelling also removes the waiting row itself.
		Assert.True(waiting == null);
	}
}
