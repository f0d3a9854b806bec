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
		// The betting screen's bet list, which BETOK marks for reloading; disabled, it asks nothing itself.
		var betList = Prefab.Child<MainSchedule_BetStat>(null, "Table_BetStat");
		betList.enabled = false;
		Stage.Write("betdata.setmrbet.txt", reply);
		var bettings = Add<Bettings>();
		string error = null;
		bettings.betRequest("7", "77", "Ftb_Mr3", "Team A Win", 20, 1.5f, ref error);

		Assert.True(Stage.RunUntil(bettings.isDone));
		Assert.Equal(shown, Prefab.Text("Text_Notification"));
		Assert.Equal(reply == "BETOK", betList.mOkFoWUpdate);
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
}
