/*
 * Tests the schedule screens: the three day lists of matches, the header buttons with the
 * live-only filter, and the match info screen. The info screen covers the header, events,
 * statistics, line-up and league table. Each test stages reply files and starts Main on the
 * schedules scene with its first heartbeat held off. It then creates, by name, the objects each
 * script looks up, building a prefab in code wherever a script instantiates one. The helpers
 * Match, Row, Header and LineUp produce reply text and object trees in the shapes the scripts
 * read. The checks wait on the scripts' loaded flags or on the labels they write.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Prefab;

/// <summary>
/// The match lists and the match info screen, through their scripts on plain objects named as the scene names
/// them; the few prefabs a rule needs are built in code.
/// </summary>
public class ScheduleScreenTests
{
	/// <summary>
	/// The five labels of a match row, in the order Texts returns them: home name, home score, away
	/// name, away score, time.
	/// </summary>
	static readonly string[] RowLabels = { "Label_TeamA", "Label_Score_TeamA", "Label_TeamB", "Label_Score_TeamB", "Label_Time" };

	static Main Start()
	{
		var main = Stage.Start(SceneName.SCENE_SCHEDULES);
		main.mReadyforUpdate = false;   // the first heartbeat; the tests beat themselves
		return main;
	}

	/// <summary>
	/// One match element of a matches reply. It carries league, home, away, kick-off in Unix
	/// seconds, id, both scores, status and an empty x.
	/// </summary>
	static string Match(string league, string home, string away, long time, int id, string hs, string @as, string status)
		=> $"<m l=\"{league}\" h=\"{home}\" a=\"{away}\" t=\"{time}\" id=\"{id}\" hs=\"{hs}\" as=\"{@as}\" s=\"{status}\" x=\"\"/>";

	static (MainSchedule, MainScheduleTomorrow, MainScheduleYesterday) Lists()
	{
		// The three no-match notices are created at the scene root, where the lists find them by
		// name.
		foreach (var day in new[] { "Today", "Tomorrow", "Yesterday" }) Child<UILabel>(null, "Label_IfNoMatch" + day);
		return (new GameObject("Table_Matches").AddComponent<MainSchedule>(),
			new GameObject("Table_MatchesTomorrow").AddComponent<MainScheduleTomorrow>(),
			new GameObject("Table_Matches_Yesterday").AddComponent<MainScheduleYesterday>());
	}

	[Fact]
	public void TheThreeDayListsAskForTheirDayAndKeepTheNoMatchNoticeWithoutMatches()
	{
		Stage.Begin();
		Start();
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		Lists();

		// No reply file: each day comes back empty.
		Player.Run(1);
		// With no staged reply, each day sends exactly one request.
		Stage.Sent("matches.php", 3);
		var days = Stage.Requests.Select(r => Regex.Match(r, @"matches\.php\?time=(\d+)&type=(\d)$")).Where(m => m.Success).ToArray();
		// The type parameter tells the days apart: 0, 1 and 2, one request each.
		Assert.Equal(new[] { "0", "1", "2" }, days.Select(m => m.Groups[2].Value).OrderBy(t => t));
		// Each request carries the current Unix time, allowing 5 seconds either way.
		Assert.All(days, m => Assert.InRange(long.Parse(m.Groups[1].Value), now - 5, now + 5));
		// With no matches, no list removes its notice.
		Assert.All(new[] { "Today", "Tomorrow", "Yesterday" }, day => Assert.NotNull(GameObject.Find("Label_IfNoMatch" + day)));
	}

	/// <summary>A row as the build names it: League{n}/Tween/Match{k} with its five labels.</summary>
	static GameObject Row(Component table, int league, int match)
	{
		// The league header and its Tween are reused when present, so rows of one league share
		// them, as rows[0] and rows[1] do under League1.
		var header = table.transform.Find("League" + league)?.gameObject ?? Child(table.gameObject, "League" + league);
		var tween = header.transform.Find("Tween")?.gameObject ?? Child(header, "Tween");
		var row = Child(tween, "Match" + match);
		foreach (var name in RowLabels) Child<UILabel>(row, name);
		return row;
	}

	static string[] Texts(GameObject row) => RowLabels.Select(name => row.transform.Find(name).GetComponent<UILabel>().text).ToArray();

	[Fact]
	public void HeartbeatRewritesTheRowsOfEachDayFromItsNewReplyAndIsClearedOnceAllThreeAsked()
	{
		Stage.Begin();
		const long kickOff = 1700000000;
		// A live match on today's list shows its kick-off in local time as HH:mm.
		string time = DateTimeOffset.FromUnixTimeSeconds(kickOff).LocalDateTime.ToString("HH:mm");
		// Today holds two Premier matches and one Liga match. They fill League1 Match1, League1
		// Match2 and League2 Match1 in that order.
		var replies = new[] { "<matches>" + Match("Premier", "Ayr", "Bath", kickOff, 11, "2", "1", "Finished")
			+ Match("Premier", "Cork", "Dover", kickOff, 12, "1", "1", "Abandoned") + Match("Liga", "Elche", "Fulda", kickOff, 13, "1", "0", "45'") + "</matches>",
			"<matches>" + Match("Cup", "Gent", "Hove", kickOff, 14, "", "", "Abandoned") + "</matches>",
			"<matches>" + Match("Cup", "Iona", "Jena", kickOff, 15, "0", "0", "Postponed") + "</matches>" };
		// The first replies prefix every home name with "Old", so the later check can tell which
		// rows were rewritten from the new replies.
		for (int day = 0; day < 3; day++) Stage.Write($"matches.{day}.txt", replies[day].Replace("h=\"", "h=\"Old"));
		var main = Start();
		var (today, tomorrow, yesterday) = Lists();
		var rows = new[] { Row(today, 1, 1), Row(today, 1, 2), Row(today, 2, 1), Row(tomorrow, 1, 1), Row(yesterday, 1, 1) };
		Player.Frame();   // Start: each day asks
		// The yesterday list keeps its matches in matches2 rather than matches.
		Assert.True(Stage.RunUntil(() => today.matches.getSize() == 3 && tomorrow.matches.getSize() == 1 && yesterday.matches2.getSize() == 1));

		for (int day = 0; day < 3; day++) Stage.Write($"matches.{day}.txt", replies[day]);
		// Starts the heartbeat by hand; the flag must be cleared again within a second.
		main.mReadyforUpdate = true;
		Assert.True(Stage.RunUntil(() => !main.mReadyforUpdate, 1));
		// Six requests in all: three from Start and three from the heartbeat.
		Stage.Sent("matches.php", 6);   // each day asked again
		Assert.True(Stage.RunUntil(() => !rows.Any(row => Texts(row)[0].StartsWith("Old")), 1));
		Assert.Equal(new[] { "Ayr", "2", "Bath", "1", "FT" }, Texts(rows[0]));
		// An abandoned match on today's list shows ABD with both scores blank, though the reply
		// gave 1-1.
		Assert.Equal(new[] { "Cork", "", "Dover", "", "ABD" }, Texts(rows[1]));
		Assert.Equal(new[] { "Elche", "1", "Fulda", "0", time }, Texts(rows[2]));   // today shows a live match's kick-off
		// Tomorrow's list marks an abandoned match ABX.
		Assert.Equal(new[] { "Gent", "", "Hove", "", "ABX" }, Texts(rows[3]));
		Assert.Equal(new[] { "Iona", "0", "Jena", "0", "Postponed" }, Texts(rows[4]));   // yesterday shows the status itself
		// Each list's done flag is reset once the heartbeat's update has been applied.
		Assert.False(today.mDoneUpdatingTodayMatch || tomorrow.mDoneUpdatingTomorrowMatch || yesterday.mDoneUpdatingYesterdayMatch);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ClickingARowOpensItsMatch()
	{
		Stage.Begin();
		var main = Start();
		// The head-to-head screen that the click switches to is built from this prefab.
		Make("Schedules/PanelSchedulesHead4");
		var row = new GameObject("Match1").AddComponent<Schedules_Content>();
		row.SetIndexNumber(1001);   // as the list build does with the match id

		row.SendMessage("Clicked");
		// The click stores the id twice: as the matchid preference, as a string, and on Main as
		// the index helper.
		Assert.Equal(("1001", 1001), (PlayerPrefs.GetString("matchid"), main.GetIndexHelper()));
		Assert.Equal(SceneName.SCENE_HEAD2HEAD, main.GetSceneName());
		// The opened screen takes the PanelActive name.
		Assert.Equal("PanelActive", main.mActiveObject.name);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void HeaderButtonsToggleTheLiveOnlyFilterAndTheSettingsPanel()
	{
		Stage.Begin();
		var main = Start();
		// SwitchScene builds the screen from these two prefabs, and the Schedules_Created on the
		// first holds the live-only flag.
		Make("Schedules/PrefabSchedules_Object").AddComponent<Schedules_Created>();
		Make("Schedules/PrefabSchedules_Header");
		// Start left Main on the schedules scene; resetting to none first makes this a switch from
		// another scene.
		main.mActiveScene = SceneName.SCENE_NONE;
		main.SwitchScene(SceneName.SCENE_SCHEDULES);
		var lists = main.mActiveObject.GetComponent<Schedules_Created>();
		var left = new GameObject("ButtonLeft").AddComponent<Header_ButtonLeft>();
		var right = new GameObject("ButtonRight").AddComponent<Header_ButtonRight>();

		left.SendMessage("IsClicked");
		// Left toggles the live-only filter and right toggles the settings header, so each second
		// click undoes the first.
		right.SendMessage("IsClicked");
		Assert.True(lists.IsShowLiveOnly());
		Assert.NotNull(GameObject.Find("Header_Settings"));
		left.SendMessage("IsClicked");
		right.SendMessage("IsClicked");
		Assert.False(lists.IsShowLiveOnly());
		Assert.Null(GameObject.Find("Header_Settings"));

		left.SendMessage("IsClicked");
		right.SendMessage("IsClicked");
		main.SendMessage("CancelButtonClicked");   // cancel undoes the filter first, then the settings panel
		Assert.False(lists.IsShowLiveOnly());
		Assert.NotNull(GameObject.Find("Header_Settings"));
		main.SendMessage("CancelButtonClicked");
		Assert.Null(GameObject.Find("Header_Settings"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void LiveOnlyFilterShowsOnlyTheMatchesUnderWayInEachDayUntilItIsOff()
	{
		Stage.Begin();
		const long kickOff = 1700000000;
		// Today has a match at 45' and one with no status. Tomorrow has one not started and one at
		// HT. Yesterday has matches finished, abandoned, canceled and in ET, eight in all.
		Stage.Write("matches.0.txt", "<matches>" + Match("Liga", "Ayr", "Bath", kickOff, 11, "1", "0", "45'") + Match("Liga", "Cork", "Dover", kickOff, 12, "", "", "") + "</matches>");
		Stage.Write("matches.1.txt", "<matches>" + Match("Cup", "Elche", "Fulda", kickOff, 13, "", "", "Not started") + Match("Cup", "Gent", "Hove", kickOff, 14, "0", "0", "HT") + "</matches>");
		Stage.Write("matches.2.txt", "<matches>" + Match("Cup", "Iona", "Jena", kickOff, 15, "2", "0", "Finished") + Match("Cup", "Kent", "Leeds", kickOff, 16, "", "", "Abandoned")
			+ Match("Serie A", "Mainz", "Nice", kickOff, 17, "", "", "Canceled") + Match("Serie A", "Oslo", "Pisa", kickOff, 18, "1", "1", "ET") + "</matches>");
		var main = Start();
		// The league header and row prefabs that the lists instantiate, built with the children
		// they fill.
		Child(Make("Schedules/PrefabSchedule_Header"), "Tween");
		Make("Schedules/PrefabSchedule_Content", RowLabels).AddComponent<Schedules_Content>();
		var screen = Make("Schedules/PrefabSchedules_Object");
		screen.AddComponent<Schedules_Created>();
		Child(screen, "Table_Matches").AddComponent<MainSchedule>();
		Child(screen, "Table_MatchesTomorrow").AddComponent<MainScheduleTomorrow>();
		Child(screen, "Table_Matches_Yesterday").AddComponent<MainScheduleYesterday>();
		main.mActiveScene = SceneName.SCENE_NONE;
		main.SwitchScene(SceneName.SCENE_SCHEDULES);
		var left = new GameObject("ButtonLeft").AddComponent<Header_ButtonLeft>();
		// The home team names on the rows still active, in screen order.
		string[] Shown() => main.mActiveObject.GetComponentsInChildren<Schedules_Content>(false).Select(row => Text(row, "Label_TeamA")).ToArray();
		Assert.True(Stage.RunUntil(() => Shown().Length == 8));

		left.SendMessage("IsClicked");
		Player.Frame();
		// Only the matches under way remain, one per day: Ayr at 45' today, Gent at HT tomorrow,
		// Oslo in ET yesterday.
		Assert.Equal(new[] { "Ayr", "Gent", "Oslo" }, Shown());
		left.SendMessage("IsClicked");
		Player.Frame();
		// A second click brings every row back.
		Assert.Equal(8, Shown().Length);
		Assert.Empty(Player.Errors);
	}

	/// <summary>Main with two teams whose logos it knows, and the match id the list row stored.</summary>
	static Main StartWithMatch()
	{
		Stage.Begin();
		// The teams reply gives id, name and country for each team, with teams separated by
		// semicolons.
		Stage.Write("teams.txt", "537,Porto,Portugal;548,Zenit,Russia");
		var main = Start();
		// Main reports three teams once this two-team reply is read.
		Assert.True(Stage.RunUntil(() => main.GetTeamCount() == 3));
		// The match id the info screens ask about; the league table sends it as matchid=77.
		PlayerPrefs.SetString("matchid", "77");
		return main;
	}

	/// <summary>Panel_H2H with its children, and the objects of PanelSchedulesHead4 it finds.</summary>
	static MainSchedule_H2H Header()
	{
		Child(null, "UIGrid_LineUp");
		Child<UILabel>(null, "LabelCDIfEventNotAvailable");
		Child<UILabel>(null, "LabelTimeIfEventNotAvailable");
		var panel = new GameObject("Panel_H2H");
		// The header writes the names, scores and kick-off into these labels and the team logos
		// into the two sprites.
		foreach (var name in new[] { "TeamA_name", "Team_B_name", "TeamA_score", "TeamB_score", "Time_kickOff", "Score_-" }) Child<UILabel>(panel, name);
		Child(panel, "TeamA_icon").AddComponent<UISprite>();
		Child(panel, "TeamB_icon").AddComponent<UISprite>();
		return panel.AddComponent<MainSchedule_H2H>();
	}

	static string[] HeaderTexts(MainSchedule_H2H header)
		=> new[] { "TeamA_name", "Team_B_name", "TeamA_score", "TeamB_score", "Time_kickOff" }.Select(name => header.transform.Find(name).GetComponent<UILabel>().text).ToArray();

	[Theory]
	[InlineData("", "", "", "")]
	[InlineData("Finished", "2", "1", "FT")]
	[InlineData("67'", "2", "1", "67'")]
	public void HeaderShowsACountdownTheFullTimeOrTheLiveScore(string status, string homeScore, string awayScore, string time)
	{
		var main = StartWithMatch();
		var kickOff = DateTimeOffset.UtcNow.AddHours(2).AddSeconds(30);
		// The HEAD2HEAD reply gives league, home id and name, away id and name, status, kick-off
		// in Unix seconds, then the two scores.
		Stage.Write("match.HEAD2HEAD.txt", $"HEAD2HEAD,Premier,537,Porto,548,Zenit,{status},{kickOff.ToUnixTimeSeconds()},2,1");
		var header = Header();
		var lineUp = GameObject.Find("UIGrid_LineUp");
		var countdown = GameObject.Find("LabelCDIfEventNotAvailable").GetComponent<UILabel>();
		var kickOffLabel = GameObject.Find("LabelTimeIfEventNotAvailable").GetComponent<UILabel>();

		Assert.True(Stage.RunUntil(() => HeaderTexts(header)[0] == "Porto"));
		// One more frame after the names appear lets the header finish its labels.
		Player.Frame();
		// With no status, the scores and time stay blank though the reply holds 2 and 1. A
		// finished match shows FT and a live one its minute.
		Assert.Equal(new[] { "Porto", "Zenit", homeScore, awayScore, time }, HeaderTexts(header));
		// Team ids 537 and 548 select the FC_Porto and Zenit_2013_arrow logo sprites.
		Assert.Equal(("FC_Porto", "Zenit_2013_arrow"), (header.transform.Find("TeamA_icon").GetComponent<UISprite>().spriteName, header.transform.Find("TeamB_icon").GetComponent<UISprite>().spriteName));
		Assert.Equal(status == "", countdown.gameObject.activeSelf && kickOffLabel.gameObject.activeSelf);
		if (status == "")
			Assert.Equal(("2:00:", "Kick-off at " + kickOff.LocalDateTime.ToString("HH:mm")), (countdown.text.Substring(0, 5), kickOffLabel.text));
		// Only a finished match shows the line-up grid and reports isMatchFinish.
		Assert.Equal(status == "Finished", lineUp.activeSelf && header.isMatchFinish());
	}

	[Fact]
	public void CountdownStopsAtZeroOnceKickOffHasPassed()
	{
		StartWithMatch();
		// No status, and a kick-off 65 seconds in the past.
		Stage.Write("match.HEAD2HEAD.txt", $"HEAD2HEAD,Premier,537,Porto,548,Zenit,,{DateTimeOffset.UtcNow.AddSeconds(-65).ToUnixTimeSeconds()},0,0");
		var header = Header();
		Assert.True(Stage.RunUntil(() => HeaderTexts(header)[0] == "Porto"));
		Player.Frame();
		// The countdown stops at zero rather than going below it.
		Assert.Equal("0:00:00", Text("LabelCDIfEventNotAvailable"));
	}

	[Fact]
	public void EventsComeLatestFirstAndTheHeartbeatReplacesThemKeepingTheFullTimeLine()
	{
		var main = StartWithMatch();
		Stage.Write("match.HEAD2HEAD.txt", "HEAD2HEAD,Premier,537,Porto,548,Zenit,67',1700000000,2,0");
		// The EVENT reply places goals by Ray at 23 and Lee at 67, and a yellow card for Kim at
		// 12, in its fields.
		Stage.Write("match.EVENT.txt", "EVENT,23': Ray;67': Lee,,,12': Kim,,");
		// The statistics request finds no match, so only the events fill.
		Stage.Write("statistics.txt", "MATCHID NOT FOUND");
		var row = Make("Schedules/PrefabSchedule_Events", "Label", "Label_MinsHome", "Label_MinsAway");
		Child(row, "HomeTeamIcon").AddComponent<UISprite>();
		Child(row, "AwayTeamIcon").AddComponent<UISprite>();
		Header();
		Child(null, "LabelIfEventNotAvailable");
		Child(null, "LabelIfStatisticUnavailable");
		new GameObject("UIGridStatistic").AddComponent<MainSchedule_Statistics>();
		var grid = new GameObject("UIGrid_Event");
		var fullTime = Child(grid, "FullTime_Events");
		var events = grid.AddComponent<MainSchedule_Head>();
		// Each event row is read as its name, player, minute and the sprite of whichever side icon
		// is active; the full-time row is left out.
		Func<string[]> shown = () => grid.transform.Cast<Transform>().Where(t => t.name != "FullTime_Events").Select(t =>
		{
			var icon = t.Find(t.Find("HomeTeamIcon").gameObject.activeSelf ? "HomeTeamIcon" : "AwayTeamIcon").GetComponent<UISprite>();
			return t.name + " " + t.Find("Label").GetComponent<UILabel>().text + " " + t.Find("Label_MinsHome").GetComponent<UILabel>().text + " " + icon.spriteName;
		}).ToArray();
		// Rows are named Event plus the minute plus one, and listed latest first: 67, 23, 12.
		var expected = new[] { "Event68 Lee 67 SS_Icons_Goal", "Event24 Ray 23 SS_Icons_Goal", "Event13 Kim 12 SS_Icons_YellowCard" };

		Assert.True(Stage.RunUntil(events.IsEventLoaded));
		Assert.Equal(expected, shown());
		// A null GameObject converts to false, so this checks that the no-events notice is gone.
		Assert.False(GameObject.Find("LabelIfEventNotAvailable"));
		Assert.True(fullTime.activeSelf);

		main.mReadyforUpdate = true;   // the heartbeat: events and statistics ask again, then clear it
		Assert.True(Stage.RunUntil(() => !main.mReadyforUpdate, 1));
		// The events are rebuilt from the new reply, and the count returns to three.
		Assert.True(Stage.RunUntil(() => shown().Length == 3));
		Stage.Sent("type=EVENT", 2);
		Stage.Sent("statistics.php", 2);
		Assert.Equal(expected, shown());
		// fullTime must still exist as well as be active: the rebuild replaces the event rows but
		// keeps the full-time row.
		Assert.True(fullTime && fullTime.activeSelf);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void StatisticBarsShowEachSidesShare()
	{
		StartWithMatch();
		Stage.Write("match.HEAD2HEAD.txt", "HEAD2HEAD,Premier,537,Porto,548,Zenit,Finished,1700000000,2,0");
		// Home and away counts come in pairs: shots 3 and 7, shots on goal 0 and 4, saves 1 and 2,
		// corners 0 and 0.
		Stage.Write("statistics.txt", "MATCHSTAT,3,7,0,4,1,2,0,0");
		Child(Make("Schedules/PrefabSchedule_Statistics_Item", "Stats_Name_Label", "TeamA_Label", "TeamB_Label"), "Progress Bar").AddComponent<UISlider>();
		Header();
		Child(null, "LabelIfStatisticUnavailable");
		var statistics = new GameObject("UIGridStatistic").AddComponent<MainSchedule_Statistics>();

		Assert.True(Stage.RunUntil(statistics.IsStatisticLoaded));
		var bars = statistics.transform.Cast<Transform>().Select(t => (t.name, t.localPosition.y,
			t.Find("Stats_Name_Label").GetComponent<UILabel>().text + " " + t.Find("TeamA_Label").GetComponent<UILabel>().text + " " + t.Find("TeamB_Label").GetComponent<UILabel>().text,
			(float)Math.Round(t.Find("Progress Bar").GetComponent<UISlider>().sliderValue, 2)));
		// Each bar sits 90 below the one before, and its slider holds the home share, 0.3 for 3 of
		// 10. For saves, 1 of 3 shows 33% and 2 of 3 shows 66%. With no corners both sides show
		// 50% and the slider sits at 0.5.
		Assert.Equal(new[] { ("Shots Bar", 0f, "Shots 30% 70%", 0.3f), ("Shot On Goal Bar", -90f, "Shot On Goal 0% 100%", 0f),
			("Saves Bar", -180f, "Saves 33% 66%", 0.33f), ("Corners Bar", -270f, "Corners 50% 50%", 0.5f) }, bars);
		Assert.False(GameObject.Find("LabelIfStatisticUnavailable"));
	}

	/// <summary>The line-up grid on its pitch, with the keepers' objects of the scene, once the reply is drawn.</summary>
	static MainSchedule_LineUp LineUp(string reply)
	{
		StartWithMatch();
		Stage.Write("match.LINEUP.txt", reply);
		// The row prefab for each outfield player; the two keepers are fixed scene objects with
		// their own name labels.
		Make("Schedules/PrefabSchedules_LineUpItem", "PlayerName");
		foreach (var keeper in new[] { "Team1Player1_GK", "Team2Player1_GK" }) Child<UILabel>(Child(null, keeper), "PlayerName");
		Child(null, "LabelIfLineUpUnavailable");
		var pitch = new GameObject("Panel_LineUp");
		pitch.AddComponent<UIDraggablePanel>();
		var lineUp = Child(pitch, "UIGrid_LineUp").AddComponent<MainSchedule_LineUp>();
		// Waits until the grid reports the line-up drawn.
		Assert.True(Stage.RunUntil(lineUp.IsLineUpLoaded));
		return lineUp;
	}

	[Fact]
	public void LineUpShowsTheKeepersAndEveryPlayerWithAShortName()
	{
		// Names after the first of a list come with the space that followed the ';': those are shortened.
		var lineUp = LineUp("LINEUP,4-4-2,4-4-2,Ann,Bob,Al Ak; Ryan Giggs; Cy Ck; Di Dk,B1;B2;B3;B4,Em Ek; Fa Fk; Gil Gk; Hu Hk,B5;B6;B7;B8,Ix Ik; Jo Jk,B9;B10");
		Assert.Equal(("Ann", "Bob"), (Text("Team1Player1_GK/PlayerName"), Text("Team2Player1_GK/PlayerName")));
		string[] Names(string team) => lineUp.transform.Cast<Transform>().Where(t => t.name.StartsWith(team)).Select(t => t.Find("PlayerName").GetComponent<UILabel>().text).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		// " Ryan Giggs" becomes "R. Giggs", while "Al Ak", "Em Ek" and "Ix Ik", each first in its
		// list, keep their full names.
		Assert.Equal(new[] { "Al Ak", "C. Ck", "D. Dk", "Em Ek", "F. Fk", "G. Gk", "H. Hk", "Ix Ik", "J. Jk", "R. Giggs" }, Names("Team1Player"));
		// The away names B1 to B10 follow ';' with no space, so they stay as given.
		Assert.Equal(Enumerable.Range(1, 10).Select(i => "B" + i).OrderBy(n => n, StringComparer.Ordinal), Names("Team2Player"));
		Assert.False(GameObject.Find("LabelIfLineUpUnavailable"));
	}

	[Theory]
	[InlineData("4-4-2", "4-3-3")]
	[InlineData("4-3-3", "4-4-2")]
	public void LineUpPutsEachPlayerOnTheRowOfHisLine(string home, string away)
	{
		// Players named by side and line (HD1 is the home side's first defender).
		string Line(string side, string formation, int line) => string.Join(";", Enumerable.Range(1, int.Parse(formation.Split('-')[line])).Select(i => side + "DMF"[line] + i));
		var lineUp = LineUp($"LINEUP,{home},{away},HK,AK,{Line("H", home, 0)},{Line("A", away, 0)},{Line("H", home, 1)},{Line("A", away, 1)},{Line("H", home, 2)},{Line("A", away, 2)}");
		// Home from the back row down the pitch, away from the back row up it.
		var rows = new System.Collections.Generic.Dictionary<string, float> { ["HD"] = -200, ["HM"] = -310, ["HF"] = -420, ["AD"] = -730, ["AM"] = -620, ["AF"] = -516 };

		var players = lineUp.transform.Cast<Transform>().Select(t => (t.Find("PlayerName").GetComponent<UILabel>().text, t.localPosition.y)).ToArray();
		// Ten outfield players per side; the keepers are not in the grid.
		Assert.Equal(20, players.Length);
		// The first two characters of each name give the side and the line, which select the
		// expected row height.
		Assert.All(players, player => Assert.Equal(rows[player.text.Substring(0, 2)], player.y));
	}

	[Theory]
	[InlineData(SceneName.SCENE_HEAD2HEAD, "matchid=77&event=matchid")]
	[InlineData(SceneName.SCENE_SUB_TEAMS, "teamid=54&event=teamid")]
	[InlineData(SceneName.SCENE_SUB_COMPETITION, "league=Premier%20League&event=league")]
	public void LeagueTableAsksByTheMatchTheTeamOrTheLeagueOfItsScreen(SceneName scene, string query)
	{
		var main = StartWithMatch();
		// The scenes read different preferences: the team id 54 as an int and the league name as a
		// string.
		PlayerPrefs.SetInt("teamidreq", 54);
		PlayerPrefs.SetString("matchidcompetition", "Premier League");
		// The league table picks its query from Main's active scene.
		main.mActiveScene = scene;
		Child(null, "LabelIfLiveTableIsUnavailable");
		new GameObject("UIGrid_LiveTable").AddComponent<MainSchedule_LiveTable>();

		Player.Run(0.5f);
		// The league name goes out with its space encoded as %20.
		Stage.Sent("livetable.php?" + query, 1);
		// Half a second brings exactly one league table request.
		Assert.Equal(1, Stage.Requests.Count(request => request.Contains("livetable.php")));
	}
}
