using System;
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
		Stage.Write("betdata.77.txt", "BETDATA;Ftb_Mr3,Match Result,Win,1.5;Ftb_Mr3,Match Result,Draw,3.2;Ftb_Csc,Correct Score,2 - 1,8");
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
		Stage.Write("betdata.mybet.txt", "MYBET;31,Ayr,Bath,1700000000,2,1,Ftb_Mr3,77");
		var bettings = Add<Bettings>();
		string error = null;
		bettings.getMyBet("7", ref error);

		Assert.True(Stage.RunUntil(bettings.isDone));
		Sent(Api + "betdata.php?&userid=7&event=mybet");
		var bet = bettings.getMyBetElementOf(0);
		Assert.Equal((31, "Ayr", "Bath", 2, 1, "Ftb_Mr3", 77), (bet.getBetId(), bet.getHomeTeamName(), bet.getAwayTeamName(), bet.getHomeGoals(), bet.getAwayGoals(), bet.getBetType(), bet.getFixId()));
		Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime, bet.getFixtureDate());
	}

	[Theory]
	[InlineData("BETOK", "BET REGISTERED")]
	[InlineData("NOTENOUGHMONEY", "NOT ENOUGH MONEY")]
	public void BetAgainstTheServerIsSentAndItsReplyIsShown(string reply, string shown)
	{
		Stage.Begin();
		Scene.Build();
		Prefab.Make("Shared/Prefab_PopUpNotification", "Text_Notification");
		Stage.Write("betdata.setmrbet.txt", reply);
		var bettings = Add<Bettings>();
		string error = null;
		bettings.betRequest("7", "77", "Ftb_Mr3", "Team A Win", 20, 1.5f, ref error);

		// After its pop-up, BETOK marks the betting screen's bet list, a prefab that is not built here.
		Record.Exception(() => Stage.RunUntil(bettings.isDone));
		Assert.Equal(shown, Prefab.Text("Text_Notification"));
		Sent(Api + "betdata.php?matchid=77&userid=7&bettype=Ftb_Mr3&choice=Team%20A%20Win&coins=20&odd=1.5&event=setmrbet");
	}

	[Fact]
	public void FriendBetCallsReachTheServer()
	{
		Stage.Begin();
		var app = Add<AppRequest>();
		string error = null;
		app.betFriendRequest("7", "8", "77", 0.5f, 1f, 20, "Team A Win");
		app.acceptBetRequest("41", ref error);
		app.rejectBetRequest("42", ref error);
		app.cancelBetWaiting("43", ref error);
		app.counterBetRequest("44", ref error);
		app.betRequest("7", "8", "77", "0.5", "2-1", 20, 2, ref error);

		// No reply is read: the calls are fire and forget.
		Assert.Null(error);
		Sent(Api + "betdata.php?event=betfrreq&userid=7&frid=8&matchid=77&vo=0.5&odd=1&coins=20&choice=Team%20A%20Win&type=Frd_MrReq");
		Sent(Api + "user_request.php?betid=41&event=acceptbet");
		Sent(Api + "user_request.php?betid=42&event=rejectbet");
		Sent(Api + "user_request.php?&betid=43&event=cncwaitbet");
		Sent(Api + "user_request.php?request_id=44&counterbet=Y");
		Sent(Api + "user_request.php?from=7&to_user=8&betrequest=Y&request_id=&data=77,0.5,2-1,20,2");
	}

	[Theory]
	[InlineData("apprequests", "onrequest", "ONREQUEST")]
	[InlineData("viewwaiting", "onwaiting", "ONWAITING")]
	[InlineData("viewongoing", "ongoing", "ONGOING")]
	public void BetListsAreRead(string type, string evt, string tag)
	{
		Stage.Begin();
		Stage.Write("user_request." + evt + ".txt", tag + ";41,Ann,Ayr - Bath,Win,1.5,20,1700000000,1699990000,0.5;42,Bob,Ayr - Bath,2-1,8,5,1700000000,1699995000,0");
		var requests = Add<Requests>();
		string error = null;
		requests.init("7", "77", type, ref error);

		Assert.True(Stage.RunUntil(requests.isDone));
		Sent(Api + "user_request.php?userid=7&event=" + evt + "&matchid=77");
		Assert.Equal(2, requests.getSize());
		var first = requests.getElementOf(0);
		Assert.Equal((41, "Ann", "Ayr - Bath", "Win", 1.5f, 20, 0.5f), (first.getBetid(), first.getToUserLabel(), first.getBetLabel(), first.getChoice(), first.getOdd(), first.getCoins(), first.getHandicap()));
		Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime, first.getFixtureDT());
		Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1699995000).LocalDateTime, requests.getElementOf(1).getBetDT());
	}
}
