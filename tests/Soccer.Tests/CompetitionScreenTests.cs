/*
 * Drives the competition screens through a built scene. Each test stages a reply, builds the
 * prefabs the screen instantiates with the child names it looks up, and waits until the screen
 * component signals that its data is in. It then reads the resulting hierarchy back into short
 * strings and compares them. Country rows become numbered tabs, a clicked league switches Main to
 * the sub-competition scene before the fixtures request goes out, fixtures group into numbered
 * days, and top scorers re-sort when a selector message arrives.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Prefab;
using static Stage;

/// <summary>The competition screens: country tabs with their leagues, opening a league, its fixtures by day and its top scorers.</summary>
public class CompetitionScreenTests
{
	[Fact]
	public void CompetitionListGivesEachCountryTabItsLeagues()
	{
		Stage.Begin();
		// The reply has three country,league records and ends with a separator. The two England
		// records must share one tab, in reply order.
		Stage.Write("competition.txt", "England,Premier League;England,Championship;Spain,La Liga;");
		Scene.Build();
		// The country prefab needs a Country_Name label, an Icon_Flag sprite and a Tween
		// container, because the league rows are parented under Tween.
		var country = Make("Competition/PrefabCompetition_Country");
		Child<UILabel>(country, "Country_Name");
		Child<UISlicedSprite>(country, "Icon_Flag");
		Child(country, "Tween");
		var league = Make("Competition/PrefabCompetition_League");
		league.AddComponent<Competition_Content>();
		Child<UILabel>(league, "Label");
		// The screen hides this label once the list is built, so the test waits on it. RunUntil
		// returns false if the label never hides.
		var unavailable = Child(null, "LabelIfCompIsUnavailable");
		var table = Child<Competition_Initialized>(null, "Table_Competition");
		Assert.True(Stage.RunUntil(() => !unavailable.activeSelf));
		// No token is stored in this test, so the expected URL ends with an empty tokenkey.
		Sent(Api + "competition.php?tokenkey=");

		string Tab(int n)
		{
			// Tabs are named Country1, Country2 and so on, in the order each country first
			// appears: England is 1 and Spain is 2.
			var tab = table.transform.Find("Country" + n);
			var leagues = tab.Find("Tween").Cast<Transform>().Select(row => row.GetComponent<Competition_Content>().GetLeagueName());
			// The expected "England/England: ..." shows that the flag sprite takes the country's
			// own name.
			return Text(tab, "Country_Name") + "/" + tab.Find("Icon_Flag").GetComponent<UISlicedSprite>().spriteName + ": " + string.Join(", ", leagues);
		}
		Assert.Equal("England/England: Premier League, Championship", Tab(1));
		Assert.Equal("Spain/Spain: La Liga", Tab(2));
	}

	[Fact]
	public void OpeningALeagueShowsItsNameAndItsFixturesAskForIt()
	{
		Stage.Begin();
		var main = Scene.Build().GetComponent<Main>();
		// The sub-competition prefab must carry a Table_Fixtures child, so the fixtures table
		// exists once the league is opened.
		Child<SubCompetition_Fixtures>(Make("Competition/sub/Prefab_SubCompetition_object"), "Table_Fixtures");
		var league = Child<Competition_Content>(null, "League1");
		league.SetLeagueName("Premier League");
		// One frame lets the scene's components start before the click arrives.
		Player.Frame();

		// The scene switch and the header text happen within the Clicked message itself. The
		// fixtures request is only checked after one more frame.
		league.SendMessage("Clicked");
		Assert.Equal(SceneName.SCENE_SUB_COMPETITION, main.mActiveScene);
		Assert.Equal("Premier League", main.mHeaderText.GetComponent<UILabel>().text);
		Player.Frame();
		// The league name is URL-escaped, so its space becomes %20.
		Sent(Api + "fixtures.php?league=Premier%20League&tokenkey=");
	}

	[Fact]
	public void FixturesAreShownByDayAndOpenTheirMatch()
	{
		Stage.Begin();
		// The fixtures screen takes its league from this pref, which the opened league would
		// otherwise have set.
		PlayerPrefs.SetString("matchidcompetition", "Premier League");
		// The first two matches kick off 3600 seconds apart and land in one day, while the third,
		// 86400 seconds after the first, forms Day2. The last two numeric fields drive the icons:
		// 0,1 shows one, 1,1 shows two, and 0,0 shows none. A Finished status turns the time into
		// FT.
		Stage.Write("fixtures.txt", "1001,Premier,Ayr,Bath,1699963200,4,2,1,0,1,Finished;1002,Premier,Cork,Dover,1699966800,4,,,1,1,Not started;"
			+ "1003,Premier,Elche,Fulda,1700049600,5,,,0,0,Not started;");
		var main = Scene.Build().GetComponent<Main>();
		var day = Make("Competition/sub/Prefab_Fixtures_Round");
		Child<UILabel>(day, "Date_Round");
		Child<UILabel>(day, "Round");
		Child(day, "Tween");
		var item = Make("Competition/sub/Prefab_Fixtures_item");
		item.AddComponent<SubCompetition_FixturesContent>();
		Child<UILabel>(item, "Team A");
		Child<UILabel>(item, "Time");
		Child<UISlicedSprite>(item, "SlicedSprite (SS_Icons_Favourite_Up)");
		Child<UISlicedSprite>(item, "SlicedSprite (SS_Icons_Favourite_Up)2");
		Make("Schedules/PanelSchedulesHead4");
		var table = Child<SubCompetition_Fixtures>(null, "Table_Fixtures");
		// IsFixturesCreated is the wait condition, so rows are only read once the table is filled.
		Assert.True(Stage.RunUntil(table.IsFixturesCreated));

		// Each day: its date and round, then per match the home team, FT or the kick-off time, and the red-card icons shown.
		string Day(int n)
		{
			var tab = table.transform.Find("Day" + n);
			var matches = tab.Find("Tween").Cast<Transform>().Select(row => Text(row, "Team A") + " " + Text(row, "Time") + " " + row.Cast<Transform>().Count(c => c.name.StartsWith("SlicedSprite") && c.gameObject.activeSelf));
			return Text(tab, "Date_Round") + " " + Text(tab, "Round") + ": " + string.Join(", ", matches);
		}
		// Labels show device-local time, so the expected strings are built with the same
		// conversion rather than fixed text.
		DateTime Local(long unix) => DateTimeOffset.FromUnixTimeSeconds(unix).LocalDateTime;
		Assert.Equal(Local(1699963200).ToLongDateString() + " Round 4: Ayr FT 1, Cork " + Local(1699966800).ToString("HH:mm") + " 2", Day(1));
		Assert.Equal(Local(1700049600).ToLongDateString() + " Round 5: Elche " + Local(1700049600).ToString("HH:mm") + " 0", Day(2));

		// Items are named Fixture_item1 and upward within their day. Clicking the first stores its
		// id 1001 as matchid and opens head-to-head.
		table.transform.Find("Day1/Tween/Fixture_item1").SendMessage("Clicked");
		Assert.Equal("1001", PlayerPrefs.GetString("matchid"));
		Assert.Equal(SceneName.SCENE_HEAD2HEADFIXTURES, main.mActiveScene);
	}

	[Fact]
	public void TopScorersSortByAverageMinutesPerGoalAndGoalsKeepingTheirFlags()
	{
		Stage.Begin();
		PlayerPrefs.SetString("matchidcompetition", "Premier League");
		// The nationality is optional.
		Stage.Write("topscorer.txt", "Ayr,Ray,7,0.9,150,gb;Bath,Lee,12,0.5,200,es;Cork,Kim,9,0.7,90");
		// Make is given the label names the row needs, and the Flag sprite is added separately.
		var row = Make("Competition/sub/Prefab_Topscorer_item", "Label_PlayerName", "Label_TeamName", "Label_Goals");
		Child<UISlicedSprite>(row, "Flag");
		// The three selectors are looked up by name. Exactly one is active per sort: goals,
		// average or minutes per goal.
		var selectors = new[] { "Goal_Sel", "AVG_sel", "MG_Sel" }.Select(name => Child(null, name)).ToArray();
		var table = Child<SubCompetition_TopScorer>(null, "Panel_TopScore_child");
		Assert.True(Stage.RunUntil(table.IsTopScorerLoaded));
		// Unlike the competition and fixtures requests, the expected top-scorer URL carries an
		// event parameter and no tokenkey.
		Sent(Api + "topscorer.php?league=Premier%20League&event=league");

		// The rows top down (player/flag), then which selector shows (goals, average, minutes per goal).
		string Shown() => string.Join(" ", table.transform.Cast<Transform>().Select(r => Text(r, "Label_PlayerName") + "/" + r.Find("Flag").GetComponent<UISlicedSprite>().spriteName))
			+ " " + string.Concat(selectors.Select(s => s.activeSelf ? "1" : "0"));
		var first = table.transform.GetChild(0);
		Assert.Equal(("Ayr", "7"), (Text(first, "Label_TeamName"), Text(first, "Label_Goals")));
		// At load the goals selector is active ("100") and the rows keep reply order.
		Assert.Equal("Ray/gb Lee/es Kim/ 100", Shown());
		table.SendMessage("OnAvgActivate");
		// Sorting by average is descending: 0.9, 0.7, 0.5.
		Assert.Equal("Ray/gb Kim/ Lee/es 010", Shown());
		table.SendMessage("OnMinsGoalActivate");
		// Sorting by minutes per goal is ascending: 90, 150, 200.
		Assert.Equal("Kim/ Ray/gb Lee/es 001", Shown());
		// Goals is the reply's order.
		table.SendMessage("OnGoalActivate");
		Assert.Equal("Ray/gb Lee/es Kim/ 100", Shown());
	}
}
