/*
 * Checks the Teams, Competitions and TopScorers readers. Each is added as a component, started
 * with init, polled with RunUntil on isDone and then read back. The cases cover the URL used when
 * no country is given, a country list that lists each country once, and float fields read with a
 * point under a decimal-comma culture.
 */
using System.Globalization;
using SoccerData;
using UnityEngine;
using Xunit;
using static Stage;

public class DataCompetitionTests
{
	[Theory]
	[InlineData("", "allteam")]
	[InlineData("New Zealand", "New%20Zealand")]
	public void TeamsOfACountryOrAllTeamsAreRead(string country, string sent)
	{
		Stage.Begin();
		// Two id,name,country records and a trailing separator. getSize 2 shows the empty tail
		// adds no team.
		Stage.Write("teams.txt", "501,Ayr,Scotland;502,Bath,England;");
		var teams = Add<Teams>();
		string error = null;
		// An empty country is sent as "allteam". Any other is escaped, so "New Zealand" becomes
		// "New%20Zealand".
		teams.init(country, ref error);

		Assert.True(Stage.RunUntil(teams.isDone));
		Sent(Api + "teams.php?country=" + sent);
		Assert.Equal(2, teams.getSize());
		var bath = teams.getElementOf(1);
		Assert.Equal(("502", "Bath", "England"), (bath.getTeamid(), bath.getTeamName(), bath.getTeamCountry()));
	}

	[Fact]
	public void CountriesOfTheCompetitionsAreListedOnceEachTimeTheyAreAsked()
	{
		Stage.Begin();
		Stage.Write("competition.txt", "England,Premier League;England,Championship;Spain,La Liga");
		var competitions = Add<Competitions>();
		string error = null;
		competitions.init(ref error);

		Assert.True(Stage.RunUntil(competitions.isDone));
		Sent(Api + "competition.php?tokenkey=");
		// Countries appear once each, in first-appearance order: the two England records give one
		// entry.
		Assert.Equal(new object[] { "England", "Spain" }, competitions.getCountryList().ToArray());
		// Asking a second time returns the same two countries, with nothing appended to the first
		// answer.
		Assert.Equal(new object[] { "England", "Spain" }, competitions.getCountryList().ToArray());
	}

	[Fact]
	public void TopScorersAveragesAreReadWithAPointOnADeviceWithADecimalComma()
	{
		Stage.Begin();
		// The fourth and fifth fields are the average and minutes per goal. 150.5 would be misread
		// under de-DE if parsing followed the culture.
		Stage.Write("topscorer.txt", "Ayr,Ray,7,0.9,150.5,gb");
		var culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			var scorers = Add<TopScorers>();
			string error = null;
			scorers.init("Premier League", ref error);
			Assert.True(Stage.RunUntil(scorers.isDone));
			Assert.Equal((0.9f, 150.5f), (scorers.getElementOf(0).getAverageGoal(), scorers.getElementOf(0).getMinGoal()));
		}
		finally
		{
			// Restoring the culture in finally keeps it from carrying into other tests when an
			// assertion fails.
			CultureInfo.CurrentCulture = culture;
		}
	}
}
