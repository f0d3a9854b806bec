/*
 * Exercises the betting data readers against staged replies. Bettings reads a match's odds and a
 * user's bets, Requests reads ongoing friend requests, and AppRequest sends a friend bet. Each
 * reply begins with a tag such as BETDATA or MYBET before the first semicolon. Every call is
 * followed by RunUntil on isDone before any result is read. One test runs under a decimal-comma
 * culture to check that odds parse and format with a point, and another checks the popup text and
 * bet-list flag that a bet reply sets.
 */
using System;
using System.Globalization;
using System.Linq;
using SoccerData;
using UnityEngine;
using Xunit;
using static Stage;

public class DataBetTests
{
	[Fact]
	public void OddsOfAMatchAreReadAndNoBetDataLeavesNone()
	{
		Stage.Begin();
		// Each record is bet type, bet name, choice and odd. filterByBetType keeps one type's
		// records, and getOdd then picks an odd by choice from that filtered list.
		Stage.Write("betdata.77.txt", "BETDATA;Ftb_Mr3,Match Result,Win,1.5;Ftb_Mr3,Match Result,Draw,3.2;Ftb_Csc,Correct Score,2 - 1,8");
		// The second match's reply is read by the same Bettings object. getSize 0 afterwards shows
		// that init drops the earlier match's records.
		Stage.Write("betdata.78.txt", "NOBETDATA");
		var bettings = Add<Bettings>();
		string error = null;
		bettings.init("77", ref error);

		Assert.True(Stage.RunUntil(bettings.isDone));
		Sent(Api + "betdata.php?matchid=77&event=getbet");
		var result = bettings.filterByBetType("Ftb_Mr3");
		Assert.Equal(2, result.Count);
		Assert.Equal(3.2f, bettings.getOdd("Draw", result));
		Assert.Equal(8f, bettings.getOdd("2 - 1", bettings.filterByBetType("Ftb_Csc")));

		bettings.init("78", ref error);
		Assert.True(Stage.RunUntil(bettings.isDone));
		Assert.Equal(0, bettings.getSize());
	}

	[Fact]
	public void MyBetsAreRead()
	{
		Stage.Begin();
		// The record is bet id, home, away, unix kick-off, home goals, away goals, bet type and
		// fixture id. The numeric fields come back as ints.
		Stage.Write("betdata.mybet.txt", "MYBET;31,Ayr,Bath,1700000000,2,1,Ftb_Mr3,77");
		var bettings = Add<Bettings>();
		string error = null;
		bettings.getMyBet("7", ref error);

		Assert.True(Stage.RunUntil(bettings.isDone));
		Sent(Api + "betdata.php?&userid=7&event=mybet");
		var bet = bettings.getMyBetElementOf(0);
		Assert.Equal((31, "Ayr", "Bath", 2, 1, "Ftb_Mr3", 77), (bet.getBetId(), bet.getHomeTeamName(), bet.getAwayTeamName(), bet.getHomeGoals(), bet.getAwayGoals(), bet.getBetType(), bet.getFixId()));
		// Fixture dates are converted to device-local time.
		Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime, bet.getFixtureDate());

		// A user with no bets: the tag and its separator, with no record.
		Stage.Write("betdata.mybet.txt", "MYBET;");
		bettings.getMyBet("7", ref error);
		Assert.True(Stage.RunUntil(bettings.isDone));
		Assert.Equal(0, bettings.getSize());
	}

	[Fact]
	public void OnADeviceWithADecimalCommaOddsAreReadAndSentWithAPoint()
	{
		Stage.Begin();
		Stage.Write("betdata.77.txt", "BETDATA;Ftb_Mr3,Match Result,Win,1.5");
		Stage.Write("user_request.ongoing.txt", "ONGOING;43,Cid,Ayr - Bath,Lose,1.8,50,1700000000,1699990000,0.25");
		var culture = CultureInfo.CurrentCulture;
		// de-DE writes decimals with a comma, so parsing or formatting that depends on the culture
		// would misread 1.5 or send 1,5.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			var bettings = Add<Bettings>();
			string error = null;
			bettings.init("77", ref error);
			Assert.True(Stage.RunUntil(bettings.isDone));
			Assert.Equal(1.5f, bettings.getOdd("Win", bettings.filterByBetType("Ftb_Mr3")));
			var requests = Add<Requests>();
			requests.init("7", "77", "viewongoing", ref error);
			Assert.True(Stage.RunUntil(requests.isDone));
			// The ongoing record's fifth and last fields, 1.8 and 0.25, must parse under the comma
			// culture too.
			Assert.Equal((1.8f, 0.25f), (requests.getElementOf(0).getOdd(), requests.getElementOf(0).getHandicap()));

			bettings.betRequest("7", "77", "Ftb_Mr3", "Team A Win", 20, 1.5f, ref error);
			Add<AppRequest>().betFriendRequest("7", "1234", "77", 0.75f, 1.5f, 50, "Team B Win");
			// Both bet requests must carry 1.5 and 0.75 with a point in the URL, and their choices
			// with escaped spaces.
			Sent(Api + "betdata.php?matchid=77&userid=7&bettype=Ftb_Mr3&choice=Team%20A%20Win&coins=20&odd=1.5&event=setmrbet");
			Sent(Api + "betdata.php?event=betfrreq&userid=7&frid=1234&matchid=77&vo=0.75&odd=1.5&coins=50&choice=Team%20B%20Win&type=Frd_MrReq");
		}
		finally
		{
			// This sits in finally, so the culture is put back even when an assertion fails.
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Theory]
	[InlineData("BETOK", "BET REGISTERED")]
	[InlineData("NOTENOUGHMONEY", "NOT ENOUGH MONEY")]
	public void BetAgainstTheServerIsSentAndItsReplyIsShown(string reply, string shown)
	{
		Stage.Begin();
		Scene.Build();
		// The popup prefab provides the Text_Notification label where the bet reply is shown.
		Prefab.Make("Shared/Prefab_PopUpNotification", "Text_Notification");
		// The betting screen's bet list, which BETOK marks for reloading; disabled, it asks nothing itself.
		var betList = Prefab.Child<MainSchedule_BetStat>(null, "Table_BetStat");
		betList.enabled = false;
		Stage.Write("betdata.setmrbet.txt", reply);
		var bettings = Add<Bettings>();
		string error = null;
		bettings.betRequest("7", "77", "Ftb_Mr3", "Team A Win", 20, 1.5f, ref error);

		Assert.True(Stage.RunUntil(bettings.isDone));
		// BETOK shows "BET REGISTERED" and NOTENOUGHMONEY shows "NOT ENOUGH MONEY".
		Assert.Equal(shown, Prefab.Text("Text_Notification"));
		// mOkFoWUpdate is set only for BETOK. A refused bet leaves the list alone.
		Assert.Equal(reply == "BETOK", betList.mOkFoWUpdate);
		Sent(Api + "betdata.php?matchid=77&userid=7&bettype=Ftb_Mr3&choice=Team%20A%20Win&coins=20&odd=1.5&event=setmrbet");
	}
}
