/*
 * Exercises Main's own start-up and frame work: guest defaults and the team catalogue, kept
 * settings and the refresh timer, experience per screen, news and heartbeat after an error reply,
 * header labels, the loading spinner, the plug-in message handlers and the material package
 * download. Each test calls Stage.Begin, builds the scene, then steps frames or game time with
 * Player until a condition holds. Console output is captured in log because plug-in calls show
 * only as printed lines. Restart rebuilds the objects but keeps the files, so the tests that use
 * it check what Main wrote to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Main's own jobs on "Anchor", run by the frame loop against the server stand-in. Plug-in calls are read from the log.</summary>
public class MainTests : IDisposable
{
	const string Teams = "9,Arsenal,England;20,Everton,England;54,Celtic,Scotland";
	/// <summary>
	/// The real console writer is kept so Dispose can restore it; xUnit builds a new instance for
	/// each test, so every test starts with an empty log.
	/// </summary>
	readonly TextWriter stdout = Console.Out;
	readonly StringWriter log = new StringWriter();

	public MainTests() { Console.SetOut(log); }
	public void Dispose() { Console.SetOut(stdout); }

	static Main Start() => Scene.Build().GetComponent<Main>();

	/// <summary>The app starts again on the same device: objects and cached PlayerPrefs go, the files stay.</summary>
	static Main Restart()
	{
		Player.Reset();
		var main = Start();
		// This frame lets the rebuilt Main run its first update before the caller reads it.
		Player.Frame();
		return main;
	}

	/// <summary>
	/// Returns only what was printed since the previous call and then empties the buffer, so an
	/// assertion sees one stretch of frames, as the banner checks need.
	/// </summary>
	string Log()
	{
		string text = log.ToString();
		log.GetStringBuilder().Clear();
		return text;
	}

	[Fact]
	public void GuestStartBuildsTheCatalogueAndKeepsFavouritesForTheNextStart()
	{
		Stage.Begin();
		Stage.Write("teams.txt", Teams);
		var main = Start();
		Assert.Equal(new[] { "0", "Guest" }, new[] { PlayerPrefs.GetString("userid"), PlayerPrefs.GetString("username") });
		Assert.Equal(new[] { 0, 0, 0, 1 }, new[] { "exp", "coin", "maxjuggle", "level" }.Select(key => PlayerPrefs.GetInt(key)));
		Assert.Equal(new[] { "999902", "999903", "999904", "999905" }, new[] { main.mShirtEquipedID, main.mShortEquipedID, main.mSocksEquipedID, main.mShoesEquipedID });
		Assert.True(Stage.RunUntil(() => main.InventoryList.Count > 0));
		// A guest's inventory fills without any getuser or getinv request.
		Assert.DoesNotContain(Stage.Requests, request => request.Contains("event=getuser") || request.Contains("event=getinv"));
		int items = main.InventoryList.Count;

		main.AddFavoriteTeam("Arsenal");
		main.AddFavoriteTeam("Celtic");
		// The count of 1 after removing Celtic shows that the unknown name was never added.
		main.AddFavoriteTeam("Nowhere");
		main.RemoveFavoriteTeam("Celtic");
		Assert.Equal(1, main.GetFavoriteTeamCount());
		var favourites = new List<TeamData>();
		main.GetFavoriteTeamDataList(ref favourites);
		Assert.Equal("Arsenal", Assert.Single(favourites).GetName());
		Assert.True(main.SaveData());   // as leaving the add-teams screen does (Main.UpdateAndSidebar.cs, DisplaySidebar)

		main = Restart();   // Start reads TeamData.txt back before any reply
		// The same inventory count and the one favourite come back after the restart, from what
		// stayed on disk.
		Assert.Equal(4, main.GetTeamCount());
		Assert.Equal(items, main.InventoryList.Count);
		Assert.Equal(1, main.GetFavoriteTeamCount());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void SettingsAreKeptAndTheRefreshPeriodFallsBackTo30Seconds()
	{
		Stage.Begin();
		var main = Start();
		Player.Frame();
		Assert.Equal(30f, main.GetFrequencyTime());   // no Settings.txt yet
		main.DataSetting.SetShareFBAutomaticly(false);   // the checkboxes of the settings screen
		main.DataSetting.SetPikTutorial(false);
		main.SetFrequencyTime(45);   // the refresh slider
		main.SaveStringData("45");
		main.mActiveScene = SceneName.SCENE_SETTINGS;
		Input.keysDown.Add(KeyCode.Escape);   // Back on the settings screen saves Setting.txt
		Player.Frame();

		main = Restart();
		Assert.Equal(new[] { false, true, false }, new[] { main.DataSetting.GetShareFBAutomaticly(), main.DataSetting.GetJugglingTutorial(), main.DataSetting.GetPikTutorial() });
		Assert.Equal(45f, main.GetFrequencyTime());
		// Clearing the flag and running 44.5 s shows the timer has not fired early; the next
		// second passes the 45 s period and sets the flag again.
		main.mReadyforUpdate = false;
		Player.Run(44.5f);
		Assert.False(main.mReadyforUpdate);
		Assert.True(Stage.RunUntil(() => main.mReadyforUpdate, 1));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ExperienceAccruesByModeAndIsSentWhenAModeEnds()
	{
		Stage.Begin();
		// This is the reply to the addexp request. Files named script.event.txt answer requests to
		// that script with that event, as the Sent checks show.
		Stage.Write("personal_data.addexp.txt", "UPDATEEXP,251,3,300,200");
		PlayerPrefs.SetString("userid", "77");
		var main = Start();
		Player.Run(61);   // 1 point a minute
		main.SetEditAvatar(true);   // the avatar editor opens (Profile_Created.cs:496)
		main.SetIsOnce(true);
		main.mActiveScene = SceneName.SCENE_EDIT_AVATAR;
		Player.Run(31);   // 1 point in 30 s
		main.SetEditAvatar(false);
		main.SetIsOnce(true);
		main.mActiveScene = SceneName.SCENE_SCHEDULES;
		Player.Frame();
		main.mActiveScene = SceneName.SCENE_QUIZ_GAMES;
		main.SetIsOnce(true);
		Player.Run(11);   // 2 points in a game, one each 5 s
		main.mActiveScene = SceneName.SCENE_GAMES;
		main.SetIsOnce(true);
		Player.Frame();
		// The screen changes alone have sent nothing yet; the request goes out only after the next
		// SetIsOnce.
		Assert.DoesNotContain(Stage.Requests, request => request.Contains("event=addexp"));

		main.SetIsOnce(true);   // a juggle ends
		Assert.True(Stage.RunUntil(() => Stage.Requests.Any(request => request.Contains("event=addexp"))));
		// exp=4 sums the accrual: 1 for the minute, 1 for the 30 s in the editor and 2 from the
		// quiz game.
		Stage.Sent(Stage.Api + "personal_data.php?&userid=77&exp=4&event=addexp");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AGuestsExperienceErrorAndLeavingTheNewsStopNeitherNewsNorHeartbeat()
	{
		Stage.Begin();
		Stage.Write("news.txt", "<news><item h=\"Derby won\" u=\"u\" a=\"Desk\" t=\"1700000000\" b=\"Body\" p=\"p\"/></news>");
		Stage.Write("headlines.txt", "<news><item h=\"Keeper stays\" u=\"u\" a=\"Desk\" t=\"1700000000\" b=\"Body\" p=\"p\"/></news>");
		var main = Start();
		Player.Frame();
		main.SetIsOnce(true);   // a guest's juggle ends: storeAddExp refuses userid "0"
		Player.Frame();
		// The reply's error text is kept in mErrorMessage and is not among the errors counted at
		// the end.
		Assert.Equal("Invalid userid parameter", main.mErrorMessage);

		var sidebar = main.mPanelSidebar;
		sidebar.AddComponent<Sidebar_News>();
		sidebar.AddComponent<Sidebar_Schedules>();
		sidebar.SendMessage("SwitchToNews");   // the news panel is a prefab, which is not shipped
		main.CreateNews();   // as News.Start and SubHeadline_NewsView.Start do
		main.CreateHeadlines();
		Assert.True(Stage.RunUntil(() => main.NewsIsReady() && main.HeadlinesIsReady()));
		Assert.Equal(1, main.GetNumOfNews());

		sidebar.SendMessage("SwitchToSchedules");
		main.mReadyforUpdate = false;
		// The heartbeat still sets mReadyforUpdate within 31 s, one second over the default 30 s
		// period, after the scene has left the news.
		Assert.True(Stage.RunUntil(() => main.mReadyforUpdate, 31));
		// The two failed instantiations are the only errors: neither the guest's experience reply
		// nor leaving the news adds one.
		Assert.Equal(2, Player.Errors.Count(e => e.Message == "The Object you want to instantiate is null."));
		Assert.Equal(2, Player.Errors.Count);
	}

	[Fact]
	public void HeaderShowsTheStoredCoinsAndCutsLongTitles()
	{
		Stage.Begin();
		PlayerPrefs.SetString("userid", "77");
		PlayerPrefs.SetInt("coin", 100);
		var main = Start();
		var title = main.mHeaderText.GetComponent<UILabel>();
		var coins = main.mHeaderCoin.GetComponent<UILabel>();
		Assert.Equal("100", coins.text);
		// A 20-character title becomes its first 12 characters plus "...", while the 15 characters
		// of the next title stay whole.
		main.SetHeaderText("Manchester United FC");
		Assert.Equal("Manchester U...", title.text);
		main.SetHeaderText("Manchester City");
		Assert.Equal("Manchester City", title.text);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheSpinnerStaysOnWhileATeamsFixturesLoadAndGoesOffOnceTheyAreIn()
	{
		Stage.Begin();
		Stage.Write("fixtures2.txt", "701,Premier League,Everton,Arsenal,1700000000,3,0,0,0,0,Fixture");
		var main = Start();
		Prefab.Make("Teams/Sub/Prefab_SubTeams_object").AddComponent<SubTeams_Fixtures>();
		Prefab.Make("Competition/sub/Prefab_Fixtures_Round");
		Prefab.Make("Competition/sub/Prefab_Fixtures_item").AddComponent<SubCompetition_FixturesContent>();
		Player.Frame();
		main.SwitchScene(SceneName.SCENE_SUB_TEAMS);   // as a favourite team's row does
		Player.Frame();
		// The spinner is on one frame after the switch and goes off only once the team's fixtures
		// are built, which the next assertion checks.
		Assert.True(main.mHeaderLoadingIcon.activeSelf);
		Assert.True(Stage.RunUntil(() => !main.mHeaderLoadingIcon.activeSelf));
		Assert.True(main.mActiveObject.GetComponent<SubTeams_Fixtures>().IsFixturesCreated());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheMatchListsFilterHeaderGoesWhenAnotherScreenOpens()
	{
		Stage.Begin();
		var main = Start();
		Prefab.Make("Schedules/PrefabSchedules_Header");
		Prefab.Make("More/PanelMore");
		Player.Frame();
		// The right header button opens the filter header; switching to More through the sidebar
		// removes it on the next frame.
		main.mHeaderObjectButtonR.SendMessage("IsClicked");
		Assert.NotNull(GameObject.Find("Header_Settings"));
		main.mPanelSidebar.AddComponent<Sidebar_More>().SendMessage("SwitchToMore");
		Player.Frame();
		Assert.Null(GameObject.Find("Header_Settings"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void PluginEntryPointsDriveTheBannerBetNotificationsAndRedeemScene()
	{
		Stage.Begin();
		Stage.Write("betdata.mybet.txt", "MYBET;1,Arsenal,Everton,1700000000,2,1,Ftb_Mr3,555;2,Celtic,Hibernian,1700000000,0,0,Frd_MrReq,556");
		PlayerPrefs.SetString("userid", "77");
		var main = Start();
		var anchor = main.gameObject;
		Player.Frame();
		// The ad plug-in is initialised on the first frame, and the banner counts as ready only
		// after setIsBannerReady.
		Assert.Contains("AdmobAd.Init", Log());
		Assert.False(main.getBannerStatus());
		anchor.SendMessage("setIsBannerReady");   // the ad plug-in reports the banner loaded
		Player.Frame();
		Assert.True(main.getBannerStatus());
		main.mActiveScene = SceneName.SCENE_QUIZ_ANSWER;
		// The log is emptied first so that the next read holds only the answer screen's frame, in
		// which the banner is hidden and never shown.
		Log();
		Player.Frame();
		string frame = Log();
		Assert.Contains("AdmobAd.HideBannerAd", frame);
		Assert.DoesNotContain("AdmobAd.ShowBannerAd", frame);
		anchor.SendMessage("doBannerRequest");
		Player.Frame();
		Assert.Contains("AdmobAd.LoadBannerAd", Log());
		// A new request marks the banner not ready again until the plug-in reports it loaded.
		Assert.False(main.getBannerStatus());

		anchor.SendMessage("procBetNotification");   // the push plug-in
		// The bets arrive through a request handled over several frames, so the test waits for the
		// printed size of the reply before reading the log.
		Assert.True(Stage.RunUntil(() => log.ToString().Contains("MYBET DATA SIZE: 2")));
		Stage.Sent(Stage.Api + "betdata.php?&userid=77&event=mybet");
		var lines = Log().Split('\n');
		// Only the fixture 555 bet produces an app request to user 77, with teams and score taken
		// from its record, while both bets create a native notification.
		Assert.Contains("to [77] Bet Notification: Check your bet on match between Arsenal - Everton. Score: 2 - 1. {fixid=555,bettype=Ftb_Mr3}", Assert.Single(lines, line => line.Contains("SendAppRequest")));
		Assert.Equal(2, lines.Count(line => line.Contains("NativeNotification.CreateNotification")));

		anchor.SendMessage("setTrueShowRedeemScene");   // the redeem link opens the profile
		Player.Frame();
		Assert.Equal(SceneName.SCENE_PROFILE, main.mActiveScene);
		Assert.Equal("The Object you want to instantiate is null.", Assert.Single(Player.Errors).Message);   // no profile prefab
	}

	[Fact]
	public void MaterialPackageIsDownloadedAndUnpackedInsideItsFolder()
	{
		Stage.Begin();
		var zip = new MemoryStream();
		// The archive is disposed before ToArray so that its central directory is written. The
		// "../escape.png" entry points outside the target folder.
		using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
			foreach (var name in new[] { "shirt.png", "../escape.png" })
				using (var entry = new StreamWriter(archive.CreateEntry(name).Open())) entry.Write(name);
		Stage.Write("material.zip", zip.ToArray());
		string data = Application.persistentDataPath, shirt = Path.Combine(data, "Material", "shirt.png");

		new GameObject("PanelMore").AddComponent<More_DownloadMaterialPackage>().DownloadPackage();   // the More screen's button
		Assert.True(Stage.RunUntil(() => File.Exists(shirt)));
		Stage.Sent("GET http://203.0.113.201/ss/file/material.zip");
		// The temporary zip is removed once its contents are unpacked into Material.
		Assert.False(File.Exists(Path.Combine(data, "Material1.zip")));

		File.Delete(shirt);
		var main = Start();
		// Main's download names its temporary zip after the second argument and sets
		// mReInitInventory when it is done; the escaping entry is not written beside the Material
		// folder.
		main.StartCoroutine(main.DownloadFile("http://203.0.113.201/ss/file/material.zip", "NationalTeam"));
		Assert.True(Stage.RunUntil(() => main.mReInitInventory));
		Assert.True(File.Exists(shirt));
		Assert.False(File.Exists(Path.Combine(data, "NationalTeam.zip")));
		Assert.False(File.Exists(Path.Combine(data, "escape.png")));

		Log();
		main.StartCoroutine(main.DownloadFile("http://203.0.113.201/ss/file/missing.zip", "NationalTeam"));   // the server has no such file
		// When the file is not found, the progress dialog is still dismissed and no error is
		// raised.
		Assert.True(Stage.RunUntil(() => log.ToString().Contains("DialogKit.DismissProgressDialog Download")));
		Assert.Empty(Player.Errors);
	}
}
