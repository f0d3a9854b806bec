/*
 * Covers the history, redeem, friends, quiz and news readers. The tests add them by type name
 * through AddComponent(string), sometimes several on one GameObject as their screens do. Each test
 * stages a reply per script and event, starts the calls, waits on the done flag, and checks the
 * parsed fields. It then compares the URLs sent: in order where calls run one after another, and
 * by membership where two ran at once.
 */
using System;
using System.Collections.Generic;
using SoccerData;
using UnityEngine;
using Xunit;
using static Stage;

public class DataHistoryTests
{
	[Fact]
	public void BetAndCoinHistoriesAreFetchedAndGroupedByOpponent()
	{
		Stage.Begin();
		// The bet history has no tag. Its records are bet type, count, status and opponent.
		Stage.Write("betting_history.show.txt", "Ftb_Mr3,2,Win,Ann;Ftb_Csc,1,Lose,Ann;Ftb_Mr3,1,Draw,Bob");
		// The coin history begins with the max coins, 900, before the first semicolon. The records
		// that follow are bet type, coins, status and player.
		Stage.Write("coin_history.show.txt", "900;Ftb_Mr3,50,Win,Ann;Ftb_Csc,20,Lose,Bob");
		// The achievement reply is wins against the server, wins against friends and total coins
		// won.
		Stage.Write("betting_history.Y.txt", "5,3,900");
		// As the History screen does: both on one object.
		var history = new GameObject("History");
		var coins = history.AddComponent("CoinHistories") as CoinHistories;
		var bets = history.AddComponent("BetHistories") as BetHistories;
		string error = null;
		coins.init("42", ref error);
		bets.init("42", ref error);

		// isDone is true once per reply, so each one's answer is kept.
		bool coinsDone = false, betsDone = false;
		// The single & evaluates both sides on every poll, so neither isDone is skipped while the
		// other is still false.
		Assert.True(Stage.RunUntil(() => (coinsDone |= coins.isDone()) & (betsDone |= bets.isDone())));
		Assert.Equal(3, bets.getSize());
		Assert.Equal(("Ftb_Csc", 1, "Lose", "Ann"), (bets.getElementOf(1).getBetType(), bets.getElementOf(1).getCount(), bets.getElementOf(1).getStatus(), bets.getElementOf(1).getToUserid()));
		Assert.Equal(new[] { "Ann", "Bob" }, bets.getPlayerName());
		// Opponents are grouped in first-appearance order, and the counts are records per
		// opponent. Ann has two records, so she shows 2 even though her count fields add up to 3.
		Assert.Equal(new[] { 2, 1 }, bets.getCountContentPlayerName());
		Assert.Equal((900, 2), (coins.getMaxCoins(), coins.getSize()));
		Assert.Equal(("Ftb_Csc", 20, "Lose", "Bob"), (coins.getElementof(1).getBetType(), coins.getElementof(1).getCoins(), coins.getElementof(1).getStatus(), coins.getElementof(1).getPlayerName()));

		bets.initAchivementData("42", ref error);
		Assert.True(Stage.RunUntil(bets.isDoneAchv));
		Assert.Equal((5, 3, 900), (bets.getWinFromServer(), bets.getWinFromFriend(), bets.getTotalWinBetCoin()));
		// The coin and bet requests were started together, so only membership among the last three
		// is checked, not their order.
		var sent = Stage.Sent(3);
		Assert.Contains(Api + "coin_history.php?userid=42&event=show", sent);
		Assert.Contains(Api + "betting_history.php?userid=42&event=show", sent);
		Assert.Contains(Api + "betting_history.php?userid=42&isother=Y", sent);
	}

	[Fact]
	public void WonBetsAreListedAndRedeemed()
	{
		Stage.Begin();
		// Each record is id, date, user, coins, home, away, home score, away score, name, match
		// id, two "-" fields and result. The date field is read as a DateTime.
		Stage.Write("betdata.showredeem.txt", "REDEEM;8,2014-06-01,42,50,Spain,Italy,2,1,Ann,900,-,-,Win;9,2014-06-02,42,20,Brazil,Chile,0,0,Bob,901,-,-,Draw");
		Stage.Write("betdata.doredeem.txt", "OK");
		// The redeem screen's object holds both components (RedeemCoin.cs reads them with GetComponent).
		var screen = new GameObject("RedeemCoin");
		screen.AddComponent("HttpConnection");
		var redeem = screen.AddComponent("RedeeemCoins") as RedeeemCoins;
		string error = null;

		redeem.init("42", ref error);
		Assert.True(Stage.RunUntil(redeem.isDone));
		Assert.Equal(2, redeem.getSize());
		var won = redeem.getElementOf(0);
		Assert.Equal((8, new DateTime(2014, 6, 1), "42", 50), (won.getRedeemId(), won.getRedeemDate(), won.getUserid(), won.getCoin()));
		Assert.Equal(("Spain", "Italy", 2, 1, "Ann", 900, "Win"), (won.getHometeam(), won.getAwayteam(), won.getHomescore(), won.getAwayscore(), won.getName(), won.getMatchid(), won.getResult()));

		// This redeems the first row's id, 8, with the same component, which then reports done
		// again.
		redeem.redeemUserCoin(8, "42", ref error);
		Assert.True(Stage.RunUntil(redeem.isDone));
		Assert.Equal(new[] { Api + "betdata.php?userid=42&event=showredeem", Api + "betdata.php?userid=42&betid=8&event=doredeem" }, Stage.Sent(2));
	}

	[Fact]
	public void FriendsAndCoinSendersAreFetchedWithTheirFacebookIds()
	{
		Stage.Begin();
		// RECVLIST records are id and name. 100004567890123 is beyond the int range, so getid has
		// to keep all its digits for ToString to match.
		Stage.Write("facebookfriend.getfriend.txt", "RECVLIST;100004567890123,Ann Lee;5550001,Bob");
		// In the FBLIST record, 1#2#5 stays a single field holding the achievement collection,
		// because # is not a separator here.
		Stage.Write("facebookfriend.list.txt", "FBLIST;Ann Lee,100004567890123,60,37,340,10,30,55,5,900,12,1#2#5,11,12,13,14");
		var friends = new GameObject("SendCoin").AddComponent("UserFacebookFriends") as UserFacebookFriends;
		string error = null;

		friends.getReceiveCoin("42", ref error);
		Assert.True(Stage.RunUntil(friends.isDone));
		Assert.Equal(2, friends.getSize());
		// SendCoin sends getid().ToString() as the friend's id.
		Assert.Equal(("Ann Lee", "100004567890123"), (friends.getElementOf(0).getName(), friends.getElementOf(0).getid().ToString()));

		// The ids go into fr joined by plain commas, with no escaping.
		friends.init(new List<string> { "100004567890123", "5550001" }, ref error);
		Assert.True(Stage.RunUntil(friends.isDone));
		var ann = friends.getElementOf(0);
		Assert.Equal(("Ann Lee", 100004567890123, 60, 37, 340, 900), (ann.getName(), ann.getid(), ann.getWinPercentage(), ann.getMaxJuggling(), ann.getCoin(), ann.getMaxCoin()));
		Assert.Equal((12, "1#2#5", 11, 14), (ann.getCorrectQuiz(), ann.getAchivementCollection(), ann.getShirt(), ann.getShoe()));
		Assert.Equal(new[] {
			Api + "facebookfriend.php?event=getfriend&userid=42",
			Api + "facebookfriend.php?fr=100004567890123,5550001&event=list" }, Stage.Sent(2));
	}

	[Fact]
	public void QuizHelpsAndAnswersReachTheServerAndARefusalIsKept()
	{
		Stage.Begin();
		Stage.Write("quiz.addReduce.txt", "ADDREDUCEPOINT:NOTENOUGHMONEY");
		Stage.Write("quiz.addZoom.txt", "ADDZOOMPOINT:OK");
		Stage.Write("quiz.setstat.txt", "SETSTAT:OK");
		var quiz = new GameObject("Quiz").AddComponent("GameQuizs") as GameQuizs;
		string error = null;

		quiz.addReduceStat("42", 17, 10, ref error);
		Assert.True(Stage.RunUntil(quiz.isDone));
		// The whole reply, refusal text included, is kept in getWebMsg, which the next call
		// replaces.
		Assert.Equal("ADDREDUCEPOINT:NOTENOUGHMONEY", quiz.getWebMsg());
		quiz.addZoomStat("42", 17, 20, ref error);
		Assert.True(Stage.RunUntil(quiz.isDone));
		Assert.Equal("ADDZOOMPOINT:OK", quiz.getWebMsg());
		quiz.sendResult("42", 17, 1, 150, ref error);
		Assert.True(Stage.RunUntil(quiz.isDone));

		Assert.Equal(new[] {
			Api + "quiz.php?userid=42&id=17&coins=10&event=addReduce",
			Api + "quiz.php?userid=42&id=17&coins=20&event=addZoom",
			Api + "quiz.php?&userid=42&id=17&ans=1&coins=150&event=setstat" }, Stage.Sent(3));
	}

	[Fact]
	public void ArticleBodyAndHeadlinesAreFetched()
	{
		Stage.Begin();
		Stage.Write("getbodyespn.txt", "Full story.");
		Stage.Write("headlines.txt", "<news><item h=\"Top\" u=\"http://x/2\" a=\"Desk\" t=\"1700000000\" b=\"Body\" p=\"http://x/2.png\"/></news>");
		var anchor = new GameObject("Anchor");
		var article = anchor.AddComponent("SoccerDatas") as SoccerDatas;
		string error = null;

		// The & inside the article URL is escaped as %26, so it stays inside the url parameter,
		// while its ? is left as it is.
		article.initBodyESPN("http://news.example/story?id=5&lang=en", ref error);
		// The body is awaited by polling until it is no longer empty.
		Assert.True(Stage.RunUntil(() => article.getBodyESPN() != ""));
		Assert.Equal("Full story.", article.getBodyESPN());
		Assert.Contains(Api + "getbodyespn.php?url=http://news.example/story?id=5%26lang=en", Stage.Sent(1));

		var headlines = anchor.AddComponent("ESPNHeadlines") as ESPNHeadlines;
		headlines.init("HEADLINE", ref error);
		Assert.True(Stage.RunUntil(headlines.isDone));
		// The h attribute of the first item is the headline.
		Assert.Equal("Top", headlines.getElementOf(0).getHeadline());
	}
}
