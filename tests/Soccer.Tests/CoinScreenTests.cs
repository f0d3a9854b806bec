/*
 * Tests the profile's coin screens, each built by hand after Begin has started a scene for user
 * 77. The server's replies are written first, then the row prefabs the screen copies, then the
 * screen's own components. Each test waits with RunUntil until the rows are drawn, then reads
 * labels, slider values and child names. Where a screen sends requests, the test checks them with
 * Sent. Every test ends by asserting that no error was logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Prefab;
using static Stage;

/// <summary>The profile's coin screens: bet history, redeeming won coins, sending coins, achievements.</summary>
public class CoinScreenTests
{
	/// <summary>
	/// Resets the stage, signs in user 77, builds the scene and lets it run before any screen is
	/// added. It returns the scene's Main so that tests can set its fields.
	/// </summary>
	static Main Begin()
	{
		Stage.Begin();
		PlayerPrefs.SetString("userid", "77");
		var main = Scene.Build().GetComponent<Main>();
		Player.Run(1);
		return main;
	}

	[Fact]
	public void BetHistoryShowsRoundedPercentagesPerOpponent()
	{
		Begin();
		// Records of bet type, count, result and opponent: Ann has 2 wins and 1 loss, and Bob has
		// 3 draws.
		Stage.Write("betting_history.show.txt", "Ftb_Mr3,2,Win,Ann;Ftb_Mr3,1,Lose,Ann;Ftb_Csc,3,Draw,Bob");
		Stage.Write("coin_history.show.txt", "900");
		var block = Make("Profile/Sub/HistoryBetting_Content");
		Child(Child(block, "TweenHistoryBetting"), "GridBetting");
		Child<UILabel>(block, "VersusHeader");
		foreach (var path in new[] { "Profile/Sub/HistoryBetting_Content_TypeBet", "Profile/Sub/HistoryBetting_Content_ViewSummary" })
		{
			var row = Make(path);
			foreach (var name in new[] { "WinTime", "LoseTime", "DrawTime", "TypeBetLabel" })
				Child<UILabel>(row, name);
		}
		var screen = new GameObject("Panel_History");
		var history = screen.AddComponent<History>();
		history.mTabel_HistoryBetting = Child(screen, "Table");
		history.mMaxRecordCoin = Child<UILabel>(screen, "MaxCoin");
		history.mGridWinLost = Child(screen, "Coins");
		history.mInfoBetHistoryLabel = Child(screen, "Empty");
		var table = history.mTabel_HistoryBetting.transform;
		// One table row per opponent, Ann and Bob.
		Assert.True(Stage.RunUntil(() => table.childCount == 2));

		string Rows(int who) => string.Join(" | ", table.GetChild(who).Find("TweenHistoryBetting/GridBetting").Cast<Transform>()
			.Select(row => string.Join(" ", new[] { "WinTime", "LoseTime", "DrawTime" }.Select(name => Text(row, name)))));
		Assert.Equal("Ann", Text(table.GetChild(0), "VersusHeader"));
		// The counts come first, then the rounded shares: 2 of 3 is 66.7, shown as 67%, and 1 of 3
		// is 33%.
		Assert.Equal("2 1 0 | 67% 33% 0%", Rows(0));
		Assert.Equal("0 0 3 | 0% 0% 100%", Rows(1));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void WonCoinsAreGroupedByMatchAndARowRedeems()
	{
		var main = Begin();
		// The first two bets share the id 10 and the third has 11, which gives the two match
		// blocks checked below.
		Stage.Write("betdata.showredeem.txt", "REDEEM;1,2014-06-01,77,50,Spain,Italy,2,1,Ann,10,-,-,Win;" +
			"2,2014-06-01,77,30,Spain,Italy,2,1,Bob,10,-,-,Draw;3,2014-06-02,77,20,Brazil,Chile,0,0,Ann,11,-,-,Win");
		Stage.Write("betdata.doredeem.txt", "OK");
		var match = Make("Profile/Prefab_ResultMatches_Coin");
		foreach (var name in new[] { "ScoreTeam1", "ScoreTeam2", "Team1_Name", "Team2_Name" })
			Child<UILabel>(match, name);
		Child<UIGrid>(Child(match, "Tween"), "UIGrid");
		Make("Profile/InfoMatches");
		var bet = Make("Profile/Prefab_ResultBetting_Coin");
		bet.AddComponent<Result_Betting>();
		var button = Child<UIButtonMessageWithParameter>(bet, "RedeemCoin");
		foreach (var name in new[] { "VsWho", "CoinValue", "RedeemStatus" })
			Child<UILabel>(button.gameObject, name);
		// The redeem panel's prefab carries the table and both data components (RedeemCoin gets them).
		var screen = new GameObject("Panel_Redeem");
		screen.AddComponent<UITable>();
		screen.AddComponent("HttpConnection");
		screen.AddComponent("RedeeemCoins");
		screen.AddComponent<RedeemCoin>();
		Assert.True(Stage.RunUntil(() => screen.transform.childCount == 2));

		var first = screen.transform.GetChild(0);
		// One block per match id, each named after its id.
		Assert.Equal(new[] { "Matches 10", "Matches 11" }, screen.transform.Cast<Transform>().Select(t => t.name));
		Assert.Equal("Spain 2 1 Italy", string.Join(" ", new[] { "Team1_Name", "ScoreTeam1", "ScoreTeam2", "Team2_Name" }.Select(name => Text(first, name))));
		var grid = first.Find("Tween/UIGrid");
		// Under each match come its info row, then one row per bet, named by the bet's id.
		Assert.Equal(new[] { "Info Match 10", "Redeem Coin Bet ID 1", "Redeem Coin Bet ID 2" }, grid.Cast<Transform>().Select(t => t.name));
		var second = grid.GetChild(2);
		Assert.Equal((-69f, "Bob", "30", "Draw"), (second.localPosition.y, Text(second, "RedeemCoin/VsWho"), Text(second, "RedeemCoin/CoinValue"), Text(second, "RedeemCoin/RedeemStatus")));
		// Each row's button re-lays out its match's grid: the index of the match's first bet.
		Assert.Equal(0, second.Find("RedeemCoin").GetComponent<UIButtonMessageWithParameter>().intParameter);
		// Match 11's bet is the third bet overall, so its button carries index 2.
		Assert.Equal(2, screen.transform.GetChild(1).Find("Tween/UIGrid").GetChild(1).Find("RedeemCoin").GetComponent<UIButtonMessageWithParameter>().intParameter);

		var profile = new GameObject("Profile");   // the profile screen that opened the panel, not run here
		profile.SetActive(false);
		main.mProfileUI = profile.AddComponent<Profile_Created>();
		Player.Frame();   // the rows' Start
		Click(second.Find("RedeemCoin"));
		Player.Run(1);
		// Redeeming removes the clicked row, sends doredeem with that row's bet id and asks for
		// the coin total again.
		Assert.Equal(new[] { "Info Match 10", "Redeem Coin Bet ID 1" }, grid.Cast<Transform>().Select(t => t.name));
		Stage.Sent(Api + "betdata.php?userid=77&betid=2&event=doredeem");
		Stage.Sent(Api + "personal_data.php?&userid=77&event=getcoin");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void CoinsGoToTheChosenFriendInTheSlidersAmount()
	{
		Begin();
		// Friends as id,name pairs; the long id is the one sent for Ann.
		Stage.Write("facebookfriend.getfriend.txt", "RECVLIST;100001234567890,Ann;42,Bob");
		Stage.Write("personal_data.sendcoin.txt", "SENDCOINOK");
		var slider = new GameObject("Slider_Bet").AddComponent<UISlider>();
		var amount = new GameObject("Label_Coin_Val").AddComponent<UILabel>();
		var friends = new GameObject("Popup List_SelFriend").AddComponent<UIPopupList>();
		var screen = new GameObject("Send_Coin");
		screen.AddComponent<SendCoin>();
		// The slider reports its changes to the send screen.
		slider.eventReceiver = screen;
		Assert.True(Stage.RunUntil(() => friends.items.Count == 2));
		Assert.Equal(new[] { "Ann", "Bob" }, friends.items);

		friends.selection = "Ann";
		slider.sliderValue = 0.25f;
		// A quarter of the slider is expected to show 1250 coins.
		Assert.Equal("1250", amount.text);
		// Sending uses the selected friend's id and the amount shown.
		screen.SendMessage("clicked");
		Player.Run(1);
		Stage.Sent(Api + "personal_data.php?event=sendcoin&userid=77&frid=100001234567890&coins=1250");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AchievementProgressJoinsTheServersDataWithMainsList()
	{
		Begin();
		// One pair per achievement, with the goals taken from Main's list, so the third pair's 3
		// of 5 gives 0.6. The first field is 1 only in the first and last pairs, which matches the
		// 2 collected.
		Stage.Write("achiev.show.txt", "GETACV;1,1;0,0;0,3;1,10");
		var row = Make("Profile/Achievements_Content");
		foreach (var name in new[] { "AchievementName", "AchievementDetails", "AchievementToDo" })
			Child<UILabel>(row, name);
		Child<UISlider>(row, "Progress Bar");
		Child<UISprite>(row, "AchievementPicture");
		var screen = new GameObject("Panel_Achievements");
		var achievements = screen.AddComponent<Achievements>();
		achievements.mGridListAchievement = Child<UIGrid>(screen, "Grid");
		achievements.mName = Child<UILabel>(screen, "Name");
		achievements.mCurrentLevel = Child<UILabel>(screen, "Level");
		achievements.mAchivementCollected = Child<UILabel>(screen, "Collected");
		var grid = achievements.mGridListAchievement.transform;
		Assert.True(Stage.RunUntil(() => grid.childCount == 4));

		Assert.Equal(new[] { "1/1", "0/1", "3/5", "10/10" }, grid.Cast<Transform>().Select(t => Text(t, "AchievementToDo")));
		Assert.Equal(new[] { 1f, 0f, 0.6f, 1f }, grid.Cast<Transform>().Select(t => t.Find("Progress Bar").GetComponent<UISlider>().sliderValue));
		Assert.Equal(("Here comes new challengers!", "Invite 5 Facebook friends"), (Text(grid.GetChild(2), "AchievementName"), Text(grid.GetChild(2), "AchievementDetails")));
		Assert.Equal("2", achievements.mAchivementCollected.text);
		Assert.Empty(Player.Errors);
	}
}
