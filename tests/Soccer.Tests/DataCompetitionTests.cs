using System;
using System.Linq;
using SoccerData;
using UnityEngine;
using Xunit;
using static Stage;

public class DataCompetitionTests
{
	[Fact]
	public void CompetitionsAreGroupedByCountry()
	{
		Stage.Begin();
		Stage.Write("competition.txt", "England,Premier League;England,Championship;Spain,La Liga;");
		var competitions = Add<Competitions>();
		string error = null;
		competitions.init(ref error);

		Assert.True(Stage.RunUntil(competitions.isDone));
		Sent(Api + "competition.php?tokenkey=");
		Assert.Equal(3, competitions.getSize());
		Assert.Equal("La Liga", competitions.getElementOf(2).getLeague());
		Assert.Equal(2, competitions.getCountryCount());
		Assert.Equal(new[] { 2, 1 }, competitions.getCountContentCountry());
		Assert.Equal(new object[] { "England", "Spain" }, competitions.getCountryList().ToArray());
	}

	[Theory]
	[InlineData(false, "fixtures.php?league=Premier%20League&tokenkey=")]
	[InlineData(true, "fixtures2.php?teamid=501&event=list")]
	public void FixturesAreGroupedByDay(bool byTeam, string query)
	{
		Stage.Begin();
		// Noon and 13:00 UTC of one day, then noon of the next: two days in any usual time zone.
		string reply = "1001,Premier,Ayr,Bath,1699963200,4,2,1,0,1,Finished;1002,Premier,Cork,Dover,1699966800,4,,,0,0,Not started;"
			+ "1003,Premier,Elche,Fulda,1700049600,5,,,0,0,Not started;";
		Stage.Write(byTeam ? "fixtures2.txt" : "fixtures.txt", reply);
		var fixtures = Add<Fixtures>();
		string error = null;
		if (byTeam) fixtures.getFixturebyTeamID("501", ref error);
		else fixtures.init("Premier League", ref error);

		Assert.True(Stage.RunUntil(fixtures.isDone));
		Sent(Api + query);
		Assert.Equal(2, fixtures.getLeagueCount());
		Assert.Equal(new[] { 2, 1 }, fixtures.getCountContentLeague());
		var first = fixtures.getElementOf(0);
		Assert.Equal(("1001", "Premier", "Ayr", "Bath", 4, 2, 1, 0, 1, "Finished"), (first.getMatchid(), first.getLeague(), first.getHometeam(), first.getAwayteam(), first.getRound(), first.getHomeScore(), first.getAwayScore(), first.getHomeRed(), first.getAwayRed(), first.getTimeFixture()));
		Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1699963200).LocalDateTime, first.getDateTime());
	}

	[Fact]
	public void TopScorersAreRead()
	{
		Stage.Begin();
		Stage.Write("topscorer.txt", "Ayr,Ray,7,0.9,150,gb;Bath,Lee,12,0.5,200,es;Cork,Kim,9,0.3,90");
		var scorers = Add<TopScorers>();
		string error = null;
		scorers.init("Premier League", ref error);

		Assert.True(Stage.RunUntil(scorers.isDone));
		Sent(Api + "topscorer.php?league=Premier%20League&event=league");
		var ray = scorers.getElementOf(0);
		Assert.Equal(("Ray", "Ayr", 7, 0.9f, 150f, "gb"), (ray.getPlayerName(), ray.getTeamName(), ray.getTotalGoal(), ray.getAverageGoal(), ray.getMinGoal(), ray.getNationality()));
		Assert.Equal("", scorers.getElementOf(2).getNationality());
	}

	[Theory]
	[InlineData("", "allteam")]
	[InlineData("New Zealand", "New%20Zealand")]
	public void TeamsOfACountryOrAllTeamsAreRead(string country, string sent)
	{
		Stage.Begin();
		Stage.Write("teams.txt", "501,Ayr,Scotland;502,Bath,England;");
		var teams = Add<Teams>();
		string error = null;
		teams.init(country, ref error);

		Assert.True(Stage.RunUntil(teams.isDone));
		Sent(Api + "teams.php?country=" + sent);
		Assert.Equal(2, teams.getSize());
		var bath = teams.getElementOf(1);
		Assert.Equal(("502", "Bath", "England"), (bath.getTeamid(), bath.getTeamName(), bath.getTeamCountry()));
	}
}
