/*
 * Each test builds Main with the team list loaded and makes by hand the prefabs that one
 * favourite-team screen copies. It then switches Main to that screen and reads the rows created
 * under Main.mActiveObject. The first test follows a favourite row to that team's fixtures and
 * squad. The second checks the country index and its letter header while scrolling. The third
 * ticks and unticks the teams of one country.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Prefab;
using static Stage;

/// <summary>The favourite-team screens reached through Main.SwitchScene, with their prefabs built in code.</summary>
public class TeamScreenTests
{
	/// <summary>Main with the server's team list in.</summary>
	static Main Begin()
	{
		Stage.Begin();
		Stage.Write("teams.allteam.txt", "9,Arsenal,England;20,Everton,England;54,Celtic,Scotland");
		var main = Scene.Build().GetComponent<Main>();
		// Later steps look up teams by name, so the list must be in before Begin returns.
		Assert.True(Stage.RunUntil(() => main.GetTeamCount() > 0));
		return main;
	}

	/// <summary>
	/// Inactive children are included, so rows that the screen hides are still counted.
	/// </summary>
	static T[] Rows<T>(Main main) where T : Component => main.mActiveObject.GetComponentsInChildren<T>(true);

	[Fact]
	public void AFavouriteRowOpensTheTeamsFixturesWithKickOffHourAndMinute()
	{
		var main = Begin();
		main.AddFavoriteTeam("Everton");
		Make("Teams/PrefabTeams_Object").AddComponent<Teams_Initialized>();
		var item = Make("Teams/PrefabTeams_FavTeamItem");
		Child<UILabel>(item, "Label");
		item.AddComponent<Teams_Content>();
		var team = Make("Teams/Sub/Prefab_SubTeams_object");
		team.AddComponent<SubTeams_Fixtures>();
		Child<SubTeams_Squad>(team, "Squad");
		Make("Competition/sub/Prefab_Topscorer_item");
		var day = Make("Competition/sub/Prefab_Fixtures_Round");
		Child<UILabel>(day, "Round");
		Child(day, "Tween");
		var match = Make("Competition/sub/Prefab_Fixtures_item");
		match.AddComponent<SubCompetition_FixturesContent>();
		Child<UILabel>(match, "Time");
		// The kick-off is built in local time and turned into Unix seconds. So whatever the
		// machine's time zone, the Time label must show the local 15:45.
		long kickOff = new DateTimeOffset(new DateTime(2026, 3, 7, 15, 45, 30, DateTimeKind.Local)).ToUnixTimeSeconds();
		// The reply file is keyed by team id 20, the id that the clicked row puts in teamidreq.
		Stage.Write("fixtures2.20.txt", "701,Premier League,Everton,Arsenal," + kickOff + ",3,0,0,0,0,Fixture");

		main.SwitchScene(SceneName.SCENE_TEAMS);
		Player.Frame();
		var row = Assert.Single(Rows<Teams_Content>(main));
		Assert.Equal("Everton", row.transform.Find("Label").GetComponent<UILabel>().text);
		row.SendMessage("Clicked");
		// A click sets the header to the team's name and stores its id in PlayerPrefs before the
		// fixtures are asked for.
		Assert.Equal(("Everton", 20), (main.mHeaderText.GetComponent<UILabel>().text, PlayerPrefs.GetInt("teamidreq")));

		Assert.True(Stage.RunUntil(() => Rows<SubCompetition_FixturesContent>(main).Length == 1));
		Sent(Api + "fixtures2.php?teamid=20&event=list");
		var fixture = Rows<SubCompetition_FixturesContent>(main)[0];
		Assert.Equal(701, fixture.GetIndexNumber());
		Assert.Equal("15:45", fixture.transform.Find("Time").GetComponent<UILabel>().text);
		Assert.Equal("Round 3", main.mActiveObject.transform.Find("Day1/Round").GetComponent<UILabel>().text);
		Assert.Equal(20, Rows<SubTeams_Squad>(main)[0].transform.childCount);   // placeholder rows
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheCountryIndexTakesAnyNumberOfCountriesUnderALetterAndItsHeaderFollowsTheScroll()
	{
		var main = Begin();
		// Seven of the nine countries start with S, so one letter's section holds many rows.
		Stage.Write("competition.txt", "Albania,Superliga;Belgium,Pro League;Brazil,Serie A;Scotland,Premiership;Serbia,SuperLiga;"
			+ "Slovakia,Nike liga;Slovenia,PrvaLiga;Spain,La Liga;Sweden,Allsvenskan");
		var header = new GameObject("Alphabet_Line");
		var letter = Child<UILabel>(header, "Label");
		Make("Teams/PrefabTeams_AddTeamCountry_Object").AddComponent<AddTeams_Initialized>();
		Child<UILabel>(Make("Teams/PrefabTeams_LineAlphabet"), "Label");
		var item = Make("Teams/PrefabTeams_CountryItem");
		Child<UILabel>(item, "Label");
		Child<UISlicedSprite>(item, "Flag");
		item.AddComponent<AddTeams_CountryContent>();
		Make("Teams/PrefabTeams_AddLeagueTeam_Object");

		main.SwitchScene(SceneName.SCENE_ADD_TEAMS);
		Assert.True(Stage.RunUntil(() => Rows<AddTeams_CountryContent>(main).Length == 9));
		var countries = Rows<AddTeams_CountryContent>(main);
		Assert.Equal("Sweden", countries[8].GetNameCountry());
		// Each flag sprite is named after its country.
		Assert.Equal("Sweden", countries[8].transform.Find("Flag").GetComponent<UISlicedSprite>().spriteName);

		// Sections: A to B is 150 units, B to S 250, S to the end.
		foreach (var (scroll, shown) in new[] { (100f, "A"), (300f, "B"), (1000f, "S") })
		{
			// Moving the screen's root plays the part of scrolling; each frame the header label
			// takes the letter of the section at that height.
			main.mActiveObject.transform.localPosition = new Vector3(0, scroll, 0);
			Player.Frame();
			Assert.Equal(shown, letter.text);
		}

		countries[0].SendMessage("Clicked");
		// Clicking a country stores it in PlayerPrefs under "country" and shows it in the header.
		Assert.Equal(("Albania", "Albania"), (PlayerPrefs.GetString("country"), main.mHeaderText.GetComponent<UILabel>().text));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TickingATeamOfTheCountryMakesItAFavouriteAndUntickingDropsIt()
	{
		var main = Begin();
		main.AddFavoriteTeam("Arsenal");
		// The team reply is looked up per country, matching the "country" value set below.
		Stage.Write("teams.England.txt", "9,Arsenal,England;20,Everton,England");
		PlayerPrefs.SetString("country", "England");   // as the country row leaves it
		Make("Teams/PrefabTeams_AddLeagueTeam_Object").AddComponent<SubAddTeams_LeagueTeamInitialized>();
		var item = Make("Teams/PrefabTeams_AddLeagueItem");
		Child<UILabel>(item, "Label_League");
		Child<UICheckbox>(item, "Team_Picked");
		item.AddComponent<AddTeams_TeamsContent>();
		Make("Teams/PrefabTeams_AddTeamCountry_Object");

		main.SwitchScene(SceneName.SCENE_ADD_TEAMS_LEAGUE);
		Assert.True(Stage.RunUntil(() => Rows<UICheckbox>(main).Length == 2));
		Sent(Api + "teams.php?country=England");
		var ticks = Rows<UICheckbox>(main);
		Assert.Equal(new[] { true, false }, ticks.Select(tick => tick.isChecked));   // Arsenal is a favourite already
		Player.Frame();

		// Ticking the second team adds it and unticking the first removes it, which leaves exactly
		// one favourite.
		Click(ticks[1]);
		Player.Frame();
		Click(ticks[0]);
		Player.Frame();
		var favourites = new System.Collections.Generic.List<TeamData>();
		main.GetFavoriteTeamDataList(ref favourites);
		Assert.Equal("Everton", Assert.Single(favourites).GetName());

		main.DisplaySidebar();   // back: the choice is saved
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "TeamData.txt")));
		Assert.Empty(Player.Errors);
	}
}
